/// <summary>
/// Level 10's spawn data (scene values).
/// </summary>
public class level10 : LevelSpawns {
}
