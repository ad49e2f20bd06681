/// <summary>
/// Level 8's spawn data (scene values).
/// </summary>
public class level8 : LevelSpawns {
}
