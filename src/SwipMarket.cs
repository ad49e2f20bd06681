using UnityEngine;

/// <summary>
/// Swipe paging of the coin market list. MoveValue is the list's target x offset: page one is at
/// 0, where market_page_script springs the list back while the market tab is not selected. A
/// swipe to the left moves to the next page, to the right the previous one.
/// </summary>
public class SwipMarket : MonoBehaviour {

	public static SwipMarket instance;
	public GameObject market_panel;
	public float PageWidth;
	public int Pages;
	// Drags shorter than this, in pixels, are taps and leave the page as it is.
	public float SwipeDistance = 50f;

	public static float MoveValue;
	float drag_x;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// NGUI sends OnPress on press and on release; the page is taken from where the list is when
	/// the press starts.
	/// </summary>
	void OnPress(bool isPressed)
	{
		if(isPressed)
		{
			drag_x = 0f;
			MoveValue = Mathf.Round(market_panel.transform.localPosition.x / PageWidth) * PageWidth;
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
		SpringPanel.Begin(market_panel, new Vector3(MoveValue, market_panel.transform.localPosition.y, 0f), 5f);
	}
}
