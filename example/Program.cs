// Faz o papel do Unity: um quadro por linha, "Tag:nome" (um objeto toca o jogador)
// ou palavras: "Horizontal=1" (eixo), "Space" (tecla).
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	public static void Main () {
		//a cena
		var player = new GameObject ("Player (1)");
		player.AddComponent<SpriteRenderer> ();
		player.AddComponent<AudioSource> ();
		var anim = player.AddComponent<Animator> ();
		player.AddComponent<Velocity2D> ();
		// AddComponent sends Awake at once, so Awake here runs before the fields below are set;
		// Start waits for the first Engine.Frame, after they are.
		var jogador = player.AddComponent<Velocity2DTest> ();
		jogador.animador = player;
		jogador.projectile1 = new GameObject ("fogo");
		(jogador.Vela = new GameObject ("vela")).SetActive (false);
		(jogador.Cranio = new GameObject ("cranio")).SetActive (false);
		(jogador.Olho = new GameObject ("olho")).SetActive (false);
		string linha;
		while ((linha = Console.ReadLine ()) != null) {
			// Input is cleared for every line, so an axis or key lasts for only that frame.
			Input.axes.Clear ();
			Input.pressed.Clear ();
			var t = linha.Split (':');
			// A line with exactly one colon is a contact: "Item:vela up" makes a new object named
			// "vela up", tagged "Item", which also joins the scene list.
			if (t.Length == 2) {
				var o = new GameObject (t[1]);
				o.tag = t[0];
				Engine.Send (jogador, "OnTriggerEnter2D", o.AddComponent<Collider2D> ());
			} else foreach (var w in linha.Split (' ')) {
				var a = w.Split ('=');
				if (a.Length == 2) Input.axes[a[0]] = float.Parse (a[1]);
				else Input.pressed.Add (w);
			}
			Engine.Frame (0.1f);
			var p = player.transform.position;
			var ativos = Engine.scene.Where (g => g.activeSelf).Select (g => g.name);
			Console.WriteLine ($"{p.x:0.##} {p.y:0.##} {player.transform.localEulerAngles.z:0.##} {anim.trigger} vidas={GameManager.vidas} relique={jogador.relique} item={jogador.item} [{string.Join (", ", ativos)}]");
		}
	}
}
