using UnityEngine;

/// <summary>
/// Stretches the sprite to fill the main orthographic camera view.
/// </summary>
public class autoScale : MonoBehaviour {
	
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void Awake(){
		SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
		float height = Camera.main.orthographicSize * 2.0f;
		// Width comes from the screen aspect, e.g. size 5 at 1920x1080 gives height 10, width
		// 17.78.
		float width = height / Screen.height * Screen.width;
		transform.localScale = new Vector3(width / spriteRenderer.sprite.bounds.size.x , height / spriteRenderer.sprite.bounds.size.y, 1);
	}
}
