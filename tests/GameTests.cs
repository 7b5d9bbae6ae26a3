/*
 * Each test feeds input lines to Program.Main through a redirected console, then checks the
 * printed frame lines and the static scene and lives left afterwards. Run resets Engine.scene and
 * sets GameManager.vidas to 3 before each run, since both are static and shared by every test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {

	//roda o exemplo com as linhas digitadas e devolve as linhas escritas
	static string[] Run (string linhas) {
		Engine.scene.Clear ();
		GameManager.vidas = 3;
		var saida = new StringWriter ();
		Console.SetIn (new StringReader (linhas));
		Console.SetOut (saida);
		Program.Main ();
		return saida.ToString ().Split ('\n');
	}

	[Fact]
	public void Anda () {
		var s = Run ("Horizontal=-1 Vertical=1\nHorizontal=-1 Vertical=1\n");
		Assert.StartsWith ("-0.3 0.3 135 Walk1", s[1]);
	}

	[Fact]
	public void Atira () {
		var s = Run ("Space\nItem:vela up\nItem:cranio up\nItem:olho up\n\n\nSpace\nSpace\n");
		// s[0] is expected to be the printed "Sem Itens", so every frame line shifts down by one
		// and s[4] is the line after the third Item line.
		Assert.Equal ("Sem Itens", s[0]);
		Assert.Contains ("relique=3 item=1 [Player (1), fogo, vela, cranio, olho]", s[4]);
		Assert.Single (Engine.scene, g => g.name == "fogo(Clone)");
	}

	[Fact]
	public void Apanha () {
		var s = Run ("Enemy:morcego\nProjectile:tiro\n");
		Assert.EndsWith ("vidas=1 relique=0 item=0 [Player (1), fogo, morcego]", s[1]);
		var player = GameObject.Find ("Player (1)");
		var mat = player.GetComponent<SpriteRenderer> ().material;
		Assert.Equal (Color.red, mat.color);
		for (int i = 0; i < 3; i++) Engine.Frame (0.1f);
		Assert.Equal (Color.white, mat.color);
		Engine.Send (player.GetComponent<Velocity2DTest> (), "OnCollisionEnter2D", new Collision2D { gameObject = GameObject.Find ("morcego") });
		Assert.Equal (0, GameManager.vidas);
	}

	[Fact]
	public void PegaVida () {
		Assert.Contains ("vidas=4 relique=0 item=0 [Player (1), fogo]", Run ("Vida:coracao\n")[0]);
	}
}
