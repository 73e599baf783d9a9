/*
 * Loads per-level completion flags and best times from PlayerPrefs into the static fields of
 * Opciones_Juego at start. Then, every frame while submenu is 1, it writes the selected level
 * number and that level's record onto two TextMesh labels above the level thumbnail. Its static
 * fields act as shared menu state: submenu decides which overlay objects such as LogoPrincipal and
 * FondoTiempo show themselves, and deseaSalir drives the exit popup background. Start must run
 * before Update writes the labels, because the TextMesh references are only filled there.
 */
using UnityEngine;
using UnityEngine.Advertisements;

[System.Serializable]
public class MenuScript : MonoBehaviour 
{
/// <summary>
/// Level whose thumbnail is shown. It starts at 1, and each value from 1 to 18 maps to one
/// recordNivelN field in Update.
/// </summary>
public static int level_select = 1;
private TextMesh numNivelSobreMiniatura;
private TextMesh numTiempoRecordSobreMiniatura;
/// <summary>
/// Which menu screen is active. It defaults to 0, the value on which LogoPrincipal shows itself;
/// Update fills the labels only when it is 1, and FondoTiempo checks for 4.
/// </summary>
public static int submenu;
/// <summary>
/// When true, FondoBotonesEmergentesExit makes its popup background visible on layer 11.
/// </summary>
public static bool deseaSalir;
public static int silenciar;

public virtual void Start()
{
    // GetInt returns 0 for a key that was never saved, so on a fresh install every level reads as
    // 0 here.
    Opciones_Juego.nivel1_completo = PlayerPrefs.GetInt("Nivel1");
    Opciones_Juego.nivel2_completo = PlayerPrefs.GetInt("Nivel2");
    Opciones_Juego.nivel3_completo = PlayerPrefs.GetInt("Nivel3");
    Opciones_Juego.nivel4_completo = PlayerPrefs.GetInt("Nivel4");
    Opciones_Juego.nivel5_completo = PlayerPrefs.GetInt("Nivel5");
    Opciones_Juego.nivel6_completo = PlayerPrefs.GetInt("Nivel6");
    Opciones_Juego.nivel7_completo = PlayerPrefs.GetInt("Nivel7");
    Opciones_Juego.nivel8_completo = PlayerPrefs.GetInt("Nivel8");
    Opciones_Juego.nivel9_completo = PlayerPrefs.GetInt("Nivel9");
    Opciones_Juego.nivel10_completo = PlayerPrefs.GetInt("Nivel10");
    Opciones_Juego.nivel11_completo = PlayerPrefs.GetInt("Nivel11");
    Opciones_Juego.nivel12_completo = PlayerPrefs.GetInt("Nivel12");
    Opciones_Juego.nivel13_completo = PlayerPrefs.GetInt("Nivel13");
    Opciones_Juego.nivel14_completo = PlayerPrefs.GetInt("Nivel14");
    Opciones_Juego.nivel15_completo = PlayerPrefs.GetInt("Nivel15");
    Opciones_Juego.nivel16_completo = PlayerPrefs.GetInt("Nivel16");
    Opciones_Juego.nivel17_completo = PlayerPrefs.GetInt("Nivel17");
    Opciones_Juego.nivel18_completo = PlayerPrefs.GetInt("Nivel18");

    // GetFloat returns 9999.9f when the key was never saved, and Update treats exactly that value
    // as no record, showing dashes instead of a time.
    Opciones_Juego.recordNivel1 = PlayerPrefs.GetFloat("recordNivel1", 9999.9f);
    Opciones_Juego.recordNivel2 = PlayerPrefs.GetFloat("recordNivel2", 9999.9f);
    Opciones_Juego.recordNivel3 = PlayerPrefs.GetFloat("recordNivel3",9999.9f);
    Opciones_Juego.recordNivel4 = PlayerPrefs.GetFloat("recordNivel4",9999.9f);
    Opciones_Juego.recordNivel5 = PlayerPrefs.GetFloat("recordNivel5",9999.9f);
    Opciones_Juego.recordNivel6 = PlayerPrefs.GetFloat("recordNivel6",9999.9f);
    Opciones_Juego.recordNivel7 = PlayerPrefs.GetFloat("recordNivel7",9999.9f);
    Opciones_Juego.recordNivel8 = PlayerPrefs.GetFloat("recordNivel8",9999.9f);
    Opciones_Juego.recordNivel9 = PlayerPrefs.GetFloat("recordNivel9",9999.9f);
    Opciones_Juego.recordNivel10 = PlayerPrefs.GetFloat("recordNivel10",9999.9f);
    Opciones_Juego.recordNivel11 = PlayerPrefs.GetFloat("recordNivel11",9999.9f);
    Opciones_Juego.recordNivel12 = PlayerPrefs.GetFloat("recordNivel12",9999.9f);
    Opciones_Juego.recordNivel13 = PlayerPrefs.GetFloat("recordNivel13",9999.9f);
    Opciones_Juego.recordNivel14 = PlayerPrefs.GetFloat("recordNivel14",9999.9f);
    Opciones_Juego.recordNivel15 = PlayerPrefs.GetFloat("recordNivel15",9999.9f);
    Opciones_Juego.recordNivel16 = PlayerPrefs.GetFloat("recordNivel16",9999.9f);
    Opciones_Juego.recordNivel17 = PlayerPrefs.GetFloat("recordNivel17",9999.9f);
    Opciones_Juego.recordNivel18 = PlayerPrefs.GetFloat("recordNivel18",9999.9f);

    // Both labels are looked up by object name only once, so objects named NivelSobreMiniatura and
    // TiempoRecordSobreMiniatura, each with a TextMesh, must already exist in the scene when Start
    // runs.
    numNivelSobreMiniatura = GameObject.Find("NivelSobreMiniatura").GetComponent<TextMesh>();
    numTiempoRecordSobreMiniatura = GameObject.Find("TiempoRecordSobreMiniatura").GetComponent<TextMesh>();
}

/// <summary>
/// Runs every frame but only rewrites the labels while submenu is 1, so a change to level_select on
/// that screen shows up on the next frame.
/// </summary>
public virtual void Update()
{
	if (submenu == 1)
	{
		// Concatenating with an empty string turns the int into text, so level 7 shows as "7".
		numNivelSobreMiniatura.text = "" + level_select;
        // Each else binds to the inner record check, not to the level check, so the selected level
        // gets either dashes or its time. For example, level 3 with recordNivel3 = 42.5 gives
        // "Record: 42.5". The exact float comparison works because the sentinel comes from the
        // same 9999.9f literal passed to GetFloat.
        if (level_select == 1)
            if (Opciones_Juego.recordNivel1 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel1;
        // These are independent ifs rather than else-ifs, so all 18 comparisons run every frame,
        // but only the one matching level_select writes the label.
        if (level_select == 2)
            if (Opciones_Juego.recordNivel2 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel2;
        if (level_select == 3)
            if (Opciones_Juego.recordNivel3 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel3;
        if (level_select == 4)
            if (Opciones_Juego.recordNivel4 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel4;
        if (level_select == 5)
            if (Opciones_Juego.recordNivel5 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel5;
        if (level_select == 6)
            if (Opciones_Juego.recordNivel6 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel6;
        if (level_select == 7)
            if (Opciones_Juego.recordNivel7 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel7;
        if (level_select == 8)
            if (Opciones_Juego.recordNivel8 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel8;
        if (level_select == 9)
            if (Opciones_Juego.recordNivel9 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel9;
        if (level_select == 10)
            if (Opciones_Juego.recordNivel10 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel10;
        if (level_select == 11)
            if (Opciones_Juego.recordNivel11 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel11;
        if (level_select == 12)
            if (Opciones_Juego.recordNivel12 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel12;
        if (level_select == 13)
            if (Opciones_Juego.recordNivel13 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel13;
        if (level_select == 14)
            if (Opciones_Juego.recordNivel14 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel14;
        if (level_select == 15)
            if (Opciones_Juego.recordNivel15 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel15;
        if (level_select == 16)
            if (Opciones_Juego.recordNivel16 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel16;
        if (level_select == 17)
            if (Opciones_Juego.recordNivel17 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel17;
        // Last level handled; a level_select outside 1 to 18 matches no branch, so the record
        // label keeps its previous text while the number label still updates.
        if (level_select == 18)
            if (Opciones_Juego.recordNivel18 == 9999.9f)
                numTiempoRecordSobreMiniatura.text = "Record: -----";
            else
                numTiempoRecordSobreMiniatura.text = "Record: " + Opciones_Juego.recordNivel18;
	}
}

public virtual void OnGUI()
{
}
}
