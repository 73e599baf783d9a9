using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// One start of the host example, as the README runs it, with its own PlayerPrefs file: the
/// commands go to its input, each "show" becomes one screen, and nothing may reach stderr.
/// </summary>
public class Partida
{
	public const string JugarNivel1 = "tap BotonPlay\ntap BotonPlayGrande\nwait 3.1\n";
	public const string IrALaMeta = "tilt 0 -0.5\nwait 2\n";
	public const string Caer = "tilt -0.5 0\nwait 2\n";

	public readonly string Salida;
	public readonly string[] Pantallas;
	public readonly string Prefs;

	public Partida(string comandos, string prefs = "")
	{
		string archivo = Path.GetTempFileName();
		File.WriteAllText(archivo, prefs);
		string ejemplo = Path.Combine(AppContext.BaseDirectory, "Example.dll");
		ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + ejemplo + "\" \"" + archivo + "\"")
		{
			RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
		};
		using (Process p = Process.Start(info))
		{
			var salida = p.StandardOutput.ReadToEndAsync();
			var errores = p.StandardError.ReadToEndAsync();
			p.StandardInput.Write(comandos);
			p.StandardInput.Close();
			p.WaitForExit();
			Salida = salida.Result;
			Assert.Equal("", errores.Result);
		}
		Prefs = File.ReadAllText(archivo);
		File.Delete(archivo);
		Pantallas = Regex.Split(Salida, "^(?=scene )", RegexOptions.Multiline).Where(s => s.StartsWith("scene ")).ToArray();
	}

	/// <summary>The line of a visible object on screen i, or null when it is not shown.</summary>
	public string Objeto(int i, string nombre)
	{
		return Pantallas[i].Split('\n').FirstOrDefault(l => l.StartsWith("  " + nombre + " at "));
	}

	public string Texto(int i, string nombre) { return Regex.Match(Objeto(i, nombre), "\"(.*)\"").Groups[1].Value; }

	public string Sonidos(int i) { return Pantallas[i].Split('\n').First(l => l.StartsWith("  sounds:")); }

	public string Efectos(int i) { return Pantallas[i].Split('\n').First(l => l.StartsWith("  effects:")); }

	public float[] Posicion(int i, string nombre)
	{
		return Regex.Match(Objeto(i, nombre), @" at \(([^)]*)\)").Groups[1].Value.Split(", ").Select(s => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
	}

	public const string Blanco = "RGBA(1.000, 1.000, 1.000, 1.000)";
	public const string Gris = "RGBA(0.500, 0.500, 0.500, 1.000)";
	public const string Verde = "RGBA(0.000, 1.000, 0.000, 1.000)";
}
