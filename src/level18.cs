/// <summary>
/// Level 18's spawn data (scene values).
/// </summary>
public class level18 : LevelSpawns {
}
