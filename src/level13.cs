/// <summary>
/// Level 13's spawn data (scene values).
/// </summary>
public class level13 : LevelSpawns {
}
