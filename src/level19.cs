/// <summary>
/// Level 19's spawn data (scene values).
/// </summary>
public class level19 : LevelSpawns {
}
