/// <summary>
/// Level 15's spawn data (scene values).
/// </summary>
public class level15 : LevelSpawns {
}
