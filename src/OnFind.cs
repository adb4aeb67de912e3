using UnityEngine; // Necesario para usar Mono
using System.Collections;  // Incluir siempre para usar esta funcionalidad de C#

/// <summary>
/// Controla la visibilidad de los menús cuando se encuentra un marker
/// </summary>
/// <remarks>
///  Especifica aquí los campos a rellenar en el inspector i los métodos y clases
/// </remarks>
public class OnFind :MonoBehaviour
{
	// menuV_easy, GameObject que contiene todos las personas Very easy
	GameObject menuV_easy;
	// menu_easy, GameObject que contiene todos las personas Easy
	GameObject menu_easy;
	// menu_normal, GameObject que contiene todos las personas Normal
	GameObject menu_normal;
	// menu_dificil, GameObject que contiene todos las personas Difícil
	GameObject menu_dificil;
	// menu_impos, GameObject que contiene todos las personas Imposible
	GameObject menu_impos;
	GameObject tuto;
	GameObject evo;
	GameObject samuel;
	GameObject juan;

	/// <summary>
	/// Frame 0 ; Start se llama cuando se crea la instancia <see cref="Start"/>
	/// </summary>
	/// <remarks>
	/// Inicialización de componentes
	/// </remarks>
	void Start ()
	{
		// Lookups run once, by name and by tag. GameObject.Find skips inactive objects, so a
		// missing or inactive button leaves a null field and the shifts below throw.
		menuV_easy= GameObject.Find("btn_1_MuyFacil");
		menu_easy= GameObject.Find("btn_2_Facil");
		menu_normal= GameObject.Find("btn_3_Normal");
		menu_dificil= GameObject.Find("btn_4_Dificil");
		menu_impos= GameObject.Find("btn_5_Impos");

		tuto = GameObject.FindGameObjectWithTag("TutoModel");
		evo = GameObject.FindGameObjectWithTag("EvoModel");
		samuel = GameObject.FindGameObjectWithTag("SamuelModel");
		juan = GameObject.FindGameObjectWithTag("JuanModel");

		Debug.Log ("TENGO AL MENU "+menuV_easy);
		// Every menu moves 240 left once at start. For the show and hide cycle to work, each must
		// begin at x = -969, landing at -1209 (hidden). Showing adds 1200 to reach -9, and hiding
		// subtracts 1200 to return to -1209.
		menuV_easy.transform.localPosition= new Vector3(menuV_easy.transform.localPosition.x-240, menuV_easy.transform.localPosition.y, menuV_easy.transform.localPosition.z ); 
		Debug.Log ("Coordenadas "+ menuV_easy.transform.localPosition.x);

		Debug.Log ("TENGO AL MENU "+menu_easy);
		menu_easy.transform.localPosition= new Vector3(menu_easy.transform.localPosition.x-240, menu_easy.transform.localPosition.y, menu_easy.transform.localPosition.z ); 
		Debug.Log ("Coordenadas "+ menu_easy.transform.localPosition.x);

		Debug.Log ("TENGO AL MENU "+menu_normal);
		menu_normal.transform.localPosition= new Vector3(menu_normal.transform.localPosition.x-240, menu_normal.transform.localPosition.y, menu_normal.transform.localPosition.z ); 
		Debug.Log ("Coordenadas "+ menu_normal.transform.localPosition.x);

		Debug.Log ("TENGO AL MENU "+menu_dificil);
		menu_dificil.transform.localPosition= new Vector3(menu_dificil.transform.localPosition.x-240, menu_dificil.transform.localPosition.y, menu_dificil.transform.localPosition.z ); 
		Debug.Log ("Coordenadas "+ menu_dificil.transform.localPosition.x);

		Debug.Log ("TENGO AL MENU "+menu_impos);
		menu_impos.transform.localPosition= new Vector3(menu_impos.transform.localPosition.x-240, menu_impos.transform.localPosition.y, menu_impos.transform.localPosition.z ); 
		Debug.Log ("Coordenadas "+ menu_impos.transform.localPosition.x);
	}

	/// <summary>
	/// Método para setear la visibilidad del menú very easy
	/// </summary>
	public void SetVisibleVEasy(bool visible)
	{ 

		if (visible==true)
		{
			// Showing only acts while the menu is hidden (x < -1000). Repeated found events
			// therefore neither push it further right nor restart the animation.
			if(menuV_easy.transform.localPosition.x < -1000)
			{
				menuV_easy.transform.localPosition= new Vector3(menuV_easy.transform.localPosition.x+1200, menuV_easy.transform.localPosition.y, menuV_easy.transform.localPosition.z ); 
				Debug.Log ("Coordenadas "+ menuV_easy.transform.localPosition.x);
				// The Foto animation plays once per reveal, on the model paired with this menu.
				evo.animation.Play ("Foto"); 
			}	

		}
		if (visible==false)
		{
			// Hiding needs x to be exactly -9. Any other position, including one nudged by float
			// drift or a layout change, leaves the menu where it is.
			if(menuV_easy.transform.localPosition.x == -9)
			{
				menuV_easy.transform.localPosition= new Vector3(menuV_easy.transform.localPosition.x-1200, menuV_easy.transform.localPosition.y, menuV_easy.transform.localPosition.z ); 
				Debug.Log ("Coordenadas "+ menuV_easy.transform.localPosition.x);
			}		
		}

	}
	/// <summary>
	/// Método para setear la visibilidad del menú easy
	/// </summary>
	public void SetVisibleEasy(bool visible)
	{ 

		if (visible==true)
		{
			// The same rules as the very easy menu apply: show only below -1000, hide only at
			// exactly -9.
			if(menu_easy.transform.localPosition.x < -1000)
			{
				menu_easy.transform.localPosition= new Vector3(menu_easy.transform.localPosition.x+1200, menu_easy.transform.localPosition.y, menu_easy.transform.localPosition.z ); 
				Debug.Log ("Coordenadas "+ menu_easy.transform.localPosition.x);
				samuel.animation.Play ("Foto"); 
			}	

		}
		if (visible==false)
		{
			if(menu_easy.transform.localPosition.x == -9)
			{
				menu_easy.transform.localPosition= new Vector3(menu_easy.transform.localPosition.x-1200, menu_easy.transform.localPosition.y, menu_easy.transform.localPosition.z ); 
				Debug.Log ("Coordenadas "+ menu_easy.transform.localPosition.x);
			}		
		}
		
	}
	/// <summary>
	/// Método para setear la visibilidad del menú normal
	/// </summary>
	public void SetVisibleNormal(bool visible)
	{ 

		if (visible==true)
		{
			if(menu_normal.transform.localPosition.x < -1000)
			{
				// The same rules apply, moving 1200 each way between -1209 and -9.
				menu_normal.transform.localPosition= new Vector3(menu_normal.transform.localPosition.x+1200, menu_normal.transform.localPosition.y, menu_normal.transform.localPosition.z ); 
				Debug.Log ("Coordenadas "+ menu_normal.transform.localPosition.x);
				tuto.animation.Play ("Foto"); 
			}	

		}
		if (visible==false)
		{
			if(menu_normal.transform.localPosition.x == -9)
			{
				menu_normal.transform.localPosition= new Vector3(menu_normal.transform.localPosition.x-1200, menu_normal.transform.localPosition.y, menu_normal.transform.localPosition.z ); 
				Debug.Log ("Coordenadas "+ menu_normal.transform.localPosition.x);
			}		
		}
		
	}
	/// <summary>
	/// Método para setear la visibilidad del menú hard
	/// </summary>
	public void SetVisibleHard(bool visible)
	{ 

		if (visible==true)
		{
			// This menu has no model animation when shown; only its position changes.
			if(menu_dificil.transform.localPosition.x < -1000)
			{
				menu_dificil.transform.localPosition= new Vector3(menu_dificil.transform.localPosition.x+1200, menu_dificil.transform.localPosition.y, menu_dificil.transform.localPosition.z ); 
				Debug.Log ("Coordenadas "+ menu_dificil.transform.localPosition.x);
			}	

		}
		if (visible==false)
		{
			if(menu_dificil.transform.localPosition.x == -9)
			{
				menu_dificil.transform.localPosition= new Vector3(menu_dificil.transform.localPosition.x-1200, menu_dificil.transform.localPosition.y, menu_dificil.transform.localPosition.z ); 
				Debug.Log ("Coordenadas "+ menu_dificil.transform.localPosition.x);
			}		
		}
		
	}

	/// <summary>
	/// Método para setear la visibilidad del menú impos
	/// </summary>
	public void SetVisibleImpos(bool visible)
	{ 

		if (visible==true)
		{
			// The same rules apply, moving 1200 each way between -1209 and -9.
			if(menu_impos.transform.localPosition.x < -1000)
			{
				menu_impos.transform.localPosition= new Vector3(menu_impos.transform.localPosition.x+1200, menu_impos.transform.localPosition.y, menu_impos.transform.localPosition.z ); 
				Debug.Log ("Coordenadas "+ menu_impos.transform.localPosition.x);
				juan.animation.Play ("Foto"); 
			}	

		}
		if (visible==false)
		{
			if(menu_impos.transform.localPosition.x == -9)
			{
				menu_impos.transform.localPosition= new Vector3(menu_impos.transform.localPosition.x-1200, menu_impos.transform.localPosition.y, menu_impos.transform.localPosition.z ); 
				Debug.Log ("Coordenadas "+ menu_impos.transform.localPosition.x);
			}		
		}
		
	}
}
