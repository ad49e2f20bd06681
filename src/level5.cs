/// <summary>
/// Level 5's spawn data (scene values).
/// </summary>
public class level5 : LevelSpawns {
}
