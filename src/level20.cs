/// <summary>
/// Level 20's spawn data (scene values).
/// </summary>
public class level20 : LevelSpawns {
}
