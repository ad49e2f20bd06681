using UnityEngine;

/// <summary>
/// Swipe paging of the level selection panel. MoveValue is the panel's target x offset: pages sit
/// at 0, -1385 and -2770 (see levelSelection), and levelSelection.back sets it to 0 when the
/// panel springs home. A swipe to the left moves to the next page, to the right the previous one.
/// </summary>
public class SwipeLvlSelection : MonoBehaviour {

	public GameObject LevelSelection_panel;
	public float PageWidth = 1385f;
	public int Pages = 3;
	// Drags shorter than this, in pixels, are taps and leave the page as it is.
	public float SwipeDistance = 50f;

	public static float MoveValue;
	float drag_x;

	/// <summary>
	/// NGUI sends OnPress on press and on release. On press the page is taken from where the panel
	/// is, because levelSelection can spring it to the saved level's page without MoveValue.
	/// </summary>
	void OnPress(bool isPressed)
	{
		if(isPressed)
		{
			drag_x = 0f;
			MoveValue = Mathf.Round(LevelSelection_panel.transform.localPosition.x / PageWidth) * PageWidth;
		}
		else if(drag_x <= -SwipeDistance)
		{
			MoveLeft();
		}
		else if(drag_x >= SwipeDistance)
		{
			MoveRight();
		}
	}

	void OnDrag(Vector2 delta)
	{
		drag_x += delta.x;
	}

	public void MoveLeft()
	{
		MoveValue = MoveValue - PageWidth;
		Page();
	}

	public void MoveRight()
	{
		MoveValue = MoveValue + PageWidth;
		Page();
	}

	void Page()
	{
		// Page one is at 0 and each further page is one width to the left.
		MoveValue = Mathf.Clamp(MoveValue, -(Pages - 1) * PageWidth, 0f);
		SpringPanel.Begin(LevelSelection_panel, new Vector3(MoveValue, LevelSelection_panel.transform.localPosition.y, 0f), 5f);
	}
}
