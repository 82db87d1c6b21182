using UnityEngine;
using UnityEngine.UI;

public class GuiAnimationControl : MonoBehaviour
{
    //gameplay300
    //controls Animator, Renderer, switching animations for graphic, switching visible-invisible for renderer
    Animator animator;
    Renderer renderer;

    /// <summary>
    /// Awake, not Start, so the components are ready if another script calls in during its own
    /// Start.
    /// </summary>
    void Awake()
    {
        //assign components
        animator = this.GetComponent<Animator>();
        renderer = this.GetComponent<Renderer>();
    }

    //switch animation to start-play
    public void StartAnimation()
    {
        // Transition 0 starts the animation; StayAtEnd sets 1 to hold the last frame.
        animator.SetInteger("transitionInt", 0);

        SetVisible();
    }

    //switch animation to idle-pip stay at end
    public void StayAtEnd()
    {
        animator.SetInteger("transitionInt", 1);
    }

    //helpers for visible and invisible
    public void SetVisible()
    {
        renderer.enabled = true;
    }

    public void SetInvisible()
    {
        renderer.enabled = false;
    }

    public void FakeNewsRevert()
    {
        animator.SetBool("fakeNews", true);
    }

    public void ResetFakeNews()
    {
        animator.SetBool("fakeNews", false);
    }
}
