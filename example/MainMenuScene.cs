/*
 * Registers the main menu builder: one canvas holds the loader and credits components, and its
 * buttons call them directly.
 */
using UnityEngine;
using static Build;

// The scene "MainMenu": the menu's buttons as the editor wires them, and the credits panel.
static class MainMenuScene
{
    public static void Register()
    {
        Engine.RegisterScene("MainMenu", () =>
        {
            GameObject canvas = Ui("CanvasMainMenu");
            MainMenuLoader loader = canvas.AddComponent<MainMenuLoader>();
            MainMenuCredits credits = canvas.AddComponent<MainMenuCredits>();
            Text("Title", canvas.transform, "Main Menu");
            // Method groups can be passed directly here because loader and credits already exist
            // when the buttons are wired.
            Button("NewGame", canvas.transform, loader.NewGame);
            Button("LoadGame", canvas.transform, loader.LoadGame);
            Button("LoadMap2", canvas.transform, loader.LoadMap2);
            Button("LoadDebugMap", canvas.transform, loader.LoadDebugMap);
            // The object names include the parentheses, so Host's click command must use exactly
            // "LoadMap(1)".
            Button("LoadMap(1)", canvas.transform, () => loader.LoadMap(1));
            Button("LoadMap(2)", canvas.transform, () => loader.LoadMap(2));
            Button("Credits", canvas.transform, credits.SwitchPanelOn);
            // The credits panel is a child of the menu canvas, and its close button calls
            // SwitchPanelOff.
            GameObject panel = Ui("PanelMainMenuCredits", canvas.transform);
            Text("CreditsText", panel.transform, "Credits: the team that made this game");
            Button("CloseCredits", panel.transform, credits.SwitchPanelOff);
        });
    }
}
