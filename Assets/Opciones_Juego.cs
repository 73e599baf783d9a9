/*
 * Runs a stopwatch for each level scene and reacts to the shared static game state. While the
 * state is "Inicio" it counts up and shows the elapsed time. On "Fail" it stops and shows FAIL. On
 * "Fin" it marks the level complete, stores completion and any faster time in PlayerPrefs, and
 * moves the time label to a results position. Awake and Start cache the record animator, two star
 * particle systems, the two text meshes and the record clip, which Update uses every frame;
 * empezar_tiempo flags a run in progress and is cleared after a finish so saving happens in only
 * one frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Opciones_Juego : MonoBehaviour
{
	/// <summary>
	/// Clip assigned to this object's AudioSource in Start and played when a finish beats the
	/// stored best time.
	/// </summary>
	public AudioClip audioRecord;

	/// <summary>
	/// Label that shows the running time, "0.000", "FAIL" or the final "Time: " text; found by the
	/// object name "Tiempo" in Start.
	/// </summary>
	private TextMesh textoTiempo;

	/// <summary>
	/// Label on the "TiempoRecord" object. It is rewritten with "Record: " and the best time only
	/// in the frame a level is finished.
	/// </summary>
	private TextMesh textoTiempoRecord;

	/// <summary>
	/// Completion flags, one per scene from _Escena1 to _Escena18. On a finish, Update sets the
	/// matching flag to 1 and writes the same value under the PlayerPrefs key "NivelN"; this class
	/// never sets them back to 0.
	/// </summary>
	[NonSerialized]
	public static int nivel1_completo;

	[NonSerialized]
	public static int nivel2_completo;

	[NonSerialized]
	public static int nivel3_completo;

	[NonSerialized]
	public static int nivel4_completo;

	[NonSerialized]
	public static int nivel5_completo;

	[NonSerialized]
	public static int nivel6_completo;

	[NonSerialized]
	public static int nivel7_completo;

	[NonSerialized]
	public static int nivel8_completo;

	[NonSerialized]
	public static int nivel9_completo;

	[NonSerialized]
	public static int nivel10_completo;

	[NonSerialized]
	public static int nivel11_completo;

	[NonSerialized]
	public static int nivel12_completo;

	[NonSerialized]
	public static int nivel13_completo;

	[NonSerialized]
	public static int nivel14_completo;

	[NonSerialized]
	public static int nivel15_completo;

	[NonSerialized]
	public static int nivel16_completo;

	[NonSerialized]
	public static int nivel17_completo;

	[NonSerialized]
	public static int nivel18_completo;

	/// <summary>
	/// Best time for each level, compared with the rounded run time on a finish. Only a strictly
	/// smaller time replaces it, and the new value is written both here and under the PlayerPrefs
	/// key "recordNivelN".
	/// </summary>
	[NonSerialized]
	public static float recordNivel1;

	[NonSerialized]
	public static float recordNivel2;

	[NonSerialized]
	public static float recordNivel3;

	[NonSerialized]
	public static float recordNivel4;

	[NonSerialized]
	public static float recordNivel5;

	[NonSerialized]
	public static float recordNivel6;

	[NonSerialized]
	public static float recordNivel7;

	[NonSerialized]
	public static float recordNivel8;

	[NonSerialized]
	public static float recordNivel9;

	[NonSerialized]
	public static float recordNivel10;

	[NonSerialized]
	public static float recordNivel11;

	[NonSerialized]
	public static float recordNivel12;

	[NonSerialized]
	public static float recordNivel13;

	[NonSerialized]
	public static float recordNivel14;

	[NonSerialized]
	public static float recordNivel15;

	[NonSerialized]
	public static float recordNivel16;

	[NonSerialized]
	public static float recordNivel17;

	[NonSerialized]
	public static float recordNivel18;

	/// <summary>
	/// Raw elapsed seconds, summed from Time.deltaTime while the timer runs. It is never reset in
	/// this class, so it starts from zero only on a new instance of the component.
	/// </summary>
	public float tiempo;

	/// <summary>
	/// tiempo rounded to three decimals. This is the value that is shown, compared with the records
	/// and saved.
	/// </summary>
	public float tiempoRedondeado;

	/// <summary>
	/// Shared state read every frame. "Inicio" runs or idles the timer, "Fail" freezes it and "Fin"
	/// saves results; any other string leaves the label untouched.
	/// </summary>
	[NonSerialized]
	public static string estado_juego = "Inicio";

	/// <summary>
	/// Set to 1 while a run is being timed and 0 otherwise. Update clears it on "Fail" and at the
	/// end of the "Fin" branch, which stops saving and the win sound from repeating every frame.
	/// </summary>
	[NonSerialized]
	public static int empezar_tiempo;

	/// <summary>
	/// Animator on the record label. Its "newRecord" bool is set on a new best time and later read
	/// to decide whether the ordinary win sound plays.
	/// </summary>
	private Animator animator;

	private ParticleSystem particulas1;

	private ParticleSystem particulas2;

	public virtual void Awake()
	{
		// Fetched in Awake so they are ready before Start and Update. Each named object must exist
		// and carry the component, or these lines fail.
		animator = (Animator)GameObject.Find("TiempoRecord").GetComponent("Animator");
		particulas1 = (ParticleSystem)GameObject.Find("EstrellasParticulas").GetComponent("ParticleSystem");
		particulas2 = (ParticleSystem)GameObject.Find("EstrellasParticulas2").GetComponent("ParticleSystem");
	}

	public virtual void Start()
	{
		// Text meshes found by object name. The record label is the same object whose Animator was
		// cached in Awake.
		textoTiempo = GameObject.Find("Tiempo").GetComponent<TextMesh>();
		textoTiempoRecord = GameObject.Find("TiempoRecord").GetComponent<TextMesh>();
		// Setting the clip here means a later Play on this AudioSource plays the record sound.
		GetComponent<AudioSource>().clip = audioRecord;
	}

	public virtual void Update()
	{
		// The timer counts only while empezar_tiempo is 1, so a scene can sit in "Inicio" showing
		// "0.000" until the flag is set.
		if (estado_juego == "Inicio")
		{
			if (empezar_tiempo == 1)
			{
				// Example: tiempo 12.34567 times 1000 is 12345.67, which rounds to 12346 and
				// divides back to 12.346, the value the label shows.
				tiempo += 1f * Time.deltaTime;
				tiempoRedondeado = Mathf.Round(tiempo * 1000f) / 1000f;
				textoTiempo.text = string.Empty + tiempoRedondeado;
				// Puts the label back at its in-play spot. The y value is only rewritten when x
				// differs, as it does after the "Fin" branch moved x to -2.4.
				if (textoTiempo.transform.localPosition.x != -1.07f)
				{
					Vector3 position = textoTiempo.transform.localPosition;
					position.x = -1.07f;
					textoTiempo.transform.localPosition = position;
					Vector3 position2 = textoTiempo.transform.localPosition;
					position2.y = -3.27f;
					textoTiempo.transform.localPosition = position2;
				}
			}
			// Idle before the run starts: the label gets the same placement, but its text is fixed
			// at "0.000" instead of the elapsed time.
			if (empezar_tiempo == 0)
			{
				if (textoTiempo.transform.localPosition.x != -1.07f)
				{
					Vector3 position3 = textoTiempo.transform.localPosition;
					position3.x = -1.07f;
					textoTiempo.transform.localPosition = position3;
					Vector3 position4 = textoTiempo.transform.localPosition;
					position4.y = -3.27f;
					textoTiempo.transform.localPosition = position4;
				}
				textoTiempo.text = "0.000";
			}
		}
		// Fail stops the timer in every frame this state holds and shows FAIL at the in-play spot;
		// tiempo keeps its value.
		if (estado_juego == "Fail")
		{
			empezar_tiempo = 0;
			Vector3 position7 = textoTiempo.transform.localPosition;
			position7.x = -1.07f;
			textoTiempo.transform.localPosition = position7;
			Vector3 position8 = textoTiempo.transform.localPosition;
			position8.y = -3.27f;
			textoTiempo.transform.localPosition = position8;
			textoTiempo.text = "FAIL";
		}
		// Only the finish state goes past this point. The code below runs in every frame while the
		// state is "Fin", but most of it also requires empezar_tiempo to be 1.
		if (!(estado_juego == "Fin"))
		{
			return;
		}
		// Each of the eighteen blocks below does the same for its own scene name. It marks the
		// level complete in memory and in PlayerPrefs, and if the rounded time is strictly lower
		// than the stored best, it saves the time, adopts it and shows it. An equal time does not
		// count as a new best. Example: with a best of 15.2, a run of 14.873 shows "Record:
		// 14.873", while a run of 15.2 leaves "Record: 15.2".
		if (Application.loadedLevelName == "_Escena1" && empezar_tiempo == 1)
		{
			nivel1_completo = 1;
			PlayerPrefs.SetInt("Nivel1", 1);
			if (tiempoRedondeado < recordNivel1)
			{
				PlayerPrefs.SetFloat("recordNivel1", tiempoRedondeado);
				// Sound, animation and particles play only when the previous best is anything
				// other than 9999.9. The save and the label update happen in both cases.
				if (recordNivel1 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel1 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel1;
			}
			else
			{
				// Without a new best, the label still shows the existing record so the results
				// screen is complete.
				textoTiempoRecord.text = "Record: " + recordNivel1;
			}
		}
		if (Application.loadedLevelName == "_Escena2" && empezar_tiempo == 1)
		{
			nivel2_completo = 1;
			PlayerPrefs.SetInt("Nivel2", 1);
			if (tiempoRedondeado < recordNivel2)
			{
				PlayerPrefs.SetFloat("recordNivel2", tiempoRedondeado);
				if (recordNivel2 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel2 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel2;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel2;
			}
		}
		if (Application.loadedLevelName == "_Escena3" && empezar_tiempo == 1)
		{
			nivel3_completo = 1;
			PlayerPrefs.SetInt("Nivel3", 1);
			if (tiempoRedondeado < recordNivel3)
			{
				PlayerPrefs.SetFloat("recordNivel3", tiempoRedondeado);
				if (recordNivel3 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel3 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel3;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel3;
			}
		}
		if (Application.loadedLevelName == "_Escena4" && empezar_tiempo == 1)
		{
			nivel4_completo = 1;
			PlayerPrefs.SetInt("Nivel4", 1);
			if (tiempoRedondeado < recordNivel4)
			{
				PlayerPrefs.SetFloat("recordNivel4", tiempoRedondeado);
				if (recordNivel4 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel4 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel4;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel4;
			}
		}
		if (Application.loadedLevelName == "_Escena5" && empezar_tiempo == 1)
		{
			nivel5_completo = 1;
			PlayerPrefs.SetInt("Nivel5", 1);
			if (tiempoRedondeado < recordNivel5)
			{
				PlayerPrefs.SetFloat("recordNivel5", tiempoRedondeado);
				if (recordNivel5 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel5 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel5;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel5;
			}
		}
		if (Application.loadedLevelName == "_Escena6" && empezar_tiempo == 1)
		{
			nivel6_completo = 1;
			PlayerPrefs.SetInt("Nivel6", 1);
			if (tiempoRedondeado < recordNivel6)
			{
				PlayerPrefs.SetFloat("recordNivel6", tiempoRedondeado);
				if (recordNivel6 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel6 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel6;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel6;
			}
		}
		if (Application.loadedLevelName == "_Escena7" && empezar_tiempo == 1)
		{
			nivel7_completo = 1;
			PlayerPrefs.SetInt("Nivel7", 1);
			if (tiempoRedondeado < recordNivel7)
			{
				PlayerPrefs.SetFloat("recordNivel7", tiempoRedondeado);
				if (recordNivel7 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel7 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel7;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel7;
			}
		}
		if (Application.loadedLevelName == "_Escena8" && empezar_tiempo == 1)
		{
			nivel8_completo = 1;
			PlayerPrefs.SetInt("Nivel8", 1);
			if (tiempoRedondeado < recordNivel8)
			{
				PlayerPrefs.SetFloat("recordNivel8", tiempoRedondeado);
				if (recordNivel8 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel8 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel8;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel8;
			}
		}
		if (Application.loadedLevelName == "_Escena9" && empezar_tiempo == 1)
		{
			nivel9_completo = 1;
			PlayerPrefs.SetInt("Nivel9", 1);
			if (tiempoRedondeado < recordNivel9)
			{
				PlayerPrefs.SetFloat("recordNivel9", tiempoRedondeado);
				if (recordNivel9 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel9 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel9;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel9;
			}
		}
		if (Application.loadedLevelName == "_Escena10" && empezar_tiempo == 1)
		{
			nivel10_completo = 1;
			PlayerPrefs.SetInt("Nivel10", 1);
			if (tiempoRedondeado < recordNivel10)
			{
				PlayerPrefs.SetFloat("recordNivel10", tiempoRedondeado);
				if (recordNivel10 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel10 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel10;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel10;
			}
		}
		if (Application.loadedLevelName == "_Escena11" && empezar_tiempo == 1)
		{
			nivel11_completo = 1;
			PlayerPrefs.SetInt("Nivel11", 1);
			if (tiempoRedondeado < recordNivel11)
			{
				PlayerPrefs.SetFloat("recordNivel11", tiempoRedondeado);
				if (recordNivel11 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel11 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel11;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel11;
			}
		}
		if (Application.loadedLevelName == "_Escena12" && empezar_tiempo == 1)
		{
			nivel12_completo = 1;
			PlayerPrefs.SetInt("Nivel12", 1);
			if (tiempoRedondeado < recordNivel12)
			{
				PlayerPrefs.SetFloat("recordNivel12", tiempoRedondeado);
				if (recordNivel12 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel12 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel12;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel12;
			}
		}
		if (Application.loadedLevelName == "_Escena13" && empezar_tiempo == 1)
		{
			nivel13_completo = 1;
			PlayerPrefs.SetInt("Nivel13", 1);
			if (tiempoRedondeado < recordNivel13)
			{
				PlayerPrefs.SetFloat("recordNivel13", tiempoRedondeado);
				if (recordNivel13 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel13 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel13;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel13;
			}
		}
		if (Application.loadedLevelName == "_Escena14" && empezar_tiempo == 1)
		{
			nivel14_completo = 1;
			PlayerPrefs.SetInt("Nivel14", 1);
			if (tiempoRedondeado < recordNivel14)
			{
				PlayerPrefs.SetFloat("recordNivel14", tiempoRedondeado);
				if (recordNivel14 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel14 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel14;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel14;
			}
		}
		if (Application.loadedLevelName == "_Escena15" && empezar_tiempo == 1)
		{
			nivel15_completo = 1;
			PlayerPrefs.SetInt("Nivel15", 1);
			if (tiempoRedondeado < recordNivel15)
			{
				PlayerPrefs.SetFloat("recordNivel15", tiempoRedondeado);
				if (recordNivel15 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel15 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel15;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel15;
			}
		}
		if (Application.loadedLevelName == "_Escena16" && empezar_tiempo == 1)
		{
			nivel16_completo = 1;
			PlayerPrefs.SetInt("Nivel16", 1);
			if (tiempoRedondeado < recordNivel16)
			{
				PlayerPrefs.SetFloat("recordNivel16", tiempoRedondeado);
				if (recordNivel16 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel16 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel16;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel16;
			}
		}
		if (Application.loadedLevelName == "_Escena17" && empezar_tiempo == 1)
		{
			nivel17_completo = 1;
			PlayerPrefs.SetInt("Nivel17", 1);
			if (tiempoRedondeado < recordNivel17)
			{
				PlayerPrefs.SetFloat("recordNivel17", tiempoRedondeado);
				if (recordNivel17 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel17 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel17;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel17;
			}
		}
		// Last scene handled. A scene name outside _Escena1 to _Escena18 skips every block, so
		// nothing is saved, but the time label below is still updated.
		if (Application.loadedLevelName == "_Escena18" && empezar_tiempo == 1)
		{
			nivel18_completo = 1;
			PlayerPrefs.SetInt("Nivel18", 1);
			if (tiempoRedondeado < recordNivel18)
			{
				PlayerPrefs.SetFloat("recordNivel18", tiempoRedondeado);
				if (recordNivel18 != 9999.9f)
				{
					GetComponent<AudioSource>().Play();
					animator.SetBool("newRecord", true);
					particulas1.Play();
					particulas2.Play();
				}
				recordNivel18 = tiempoRedondeado;
				textoTiempoRecord.text = "Record: " + recordNivel18;
			}
			else
			{
				textoTiempoRecord.text = "Record: " + recordNivel18;
			}
		}
		// Plays the ordinary win sound at volume 0.4 when the animator's new-record flag is not
		// set. Because it also requires empezar_tiempo, this runs once per finish; the flag is
		// only ever set to true in this class.
		if (!animator.GetBool("newRecord") && empezar_tiempo == 1)
		{
			GameObject.Find("SonidoWin").GetComponent<AudioSource>().volume = 0.4f;
			GameObject.Find("SonidoWin").GetComponent<AudioSource>().Play();
		}
		// Moves the label to the results position at -2.4, 2.98 and prefixes the final rounded
		// time. This repeats in every frame while in "Fin".
		Vector3 position5 = textoTiempo.transform.localPosition;
		position5.x = -2.4f;
		textoTiempo.transform.localPosition = position5;
		Vector3 position6 = textoTiempo.transform.localPosition;
		position6.y = 2.98f;
		textoTiempo.transform.localPosition = position6;
		textoTiempo.text = "Time: " + tiempoRedondeado;
		// Clearing the flag makes later "Fin" frames skip the saving blocks and the win sound.
		empezar_tiempo = 0;
	}

	public virtual void Main()
	{
	}
}
