/*
 * A book sprite that toggles three skill objects on each click, swapping between its open and
 * closed sprites; flag records whether it is open.
 */
using UnityEngine;

public class SpellBookVerde : MonoBehaviour {

	public GameObject livro;
	public Sprite livroAberto;
	public Sprite livroFechado;
	public GameObject skill1;
	public GameObject skill2;
	public GameObject skill3;
	public bool flag;

	// Use this for initialization
	void Awake ()
    {
		// Done in Awake so the skills are hidden and the book closed before any Start runs.
		skill1.SetActive(false);
		skill2.SetActive(false);
		skill3.SetActive(false);

		livro.gameObject.GetComponent<SpriteRenderer>().sprite = livroFechado;
	}

	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		

	}

	void OnMouseDown()
    {
        // A false flag means closed, so the first click opens the book.
        if(!flag)
		{
			skill1.SetActive(true);
			skill2.SetActive(true);
			skill3.SetActive(true);

			flag = true;

			livro.gameObject.GetComponent<SpriteRenderer>().sprite = livroAberto;
		}
		else
		{
			skill1.SetActive(false);
			skill2.SetActive(false);
			skill3.SetActive(false);

			flag = false;
			livro.gameObject.GetComponent<SpriteRenderer>().sprite = livroFechado;
		}
	}
}
