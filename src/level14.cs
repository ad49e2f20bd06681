/// <summary>
/// Level 14's spawn data (scene values).
/// </summary>
public class level14 : LevelSpawns {
}
