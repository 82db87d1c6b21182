/// <summary>
/// Serializable holder that carries a single monster ID as a public field.
/// </summary>
[System.Serializable]
public class BattleEnemyJson{
	public int monsterID;
}
