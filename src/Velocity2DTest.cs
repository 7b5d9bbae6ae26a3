using UnityEngine;
using System.Collections;

public class Velocity2DTest : MonoBehaviour {

	//UtilidadeMágica
	public GameObject Vela;
	public GameObject Cranio;
	public GameObject Olho;
	//animações
	public GameObject animador;
	//Som
	public AudioClip Fireball;
	//Velocidade
	private Velocity2D vel;
	//Itens
	public int item;
	public int relique;
	//Tiros
	public GameObject projectile1;
	public GameObject projectile2;
	public GameObject projectile3;
	//taxa de tiros
	private float nextFire = 0.0f; 
	public float fireRate = 0.5f; 
	//sinal de dano
	private Material mat;
	private Color[] colors = {Color.white, Color.red};
	// Use this for initialization
	public void Awake (){
		// Flash tints the material of the object named "Player (1)", which may not be this object.
		mat = GameObject.Find ("Player (1)").GetComponent<SpriteRenderer> ().material;
	}
	void Start () {
		vel = GetComponent<Velocity2D> ();
	}

	void Update () {
		//movimentação em 4 direções
		Update4Direcoes ();
		// From the third pickup on, this resets item to 1 every frame.
		if (relique > 2) {
			item = 1;//itens magicos true
		}
		//codigo para poder atirar com espaço ou com botão FIRE
		if (Input.GetKeyDown(KeyCode.Space) || Input.GetButton("Fire1"))
		{
			// Shots are capped at one per fireRate seconds. Holding Fire1 repeats, while Space
			// fires only on its press frame.
			if(Time.time > nextFire)
			{
				nextFire = Time.time + fireRate;
				//codigo para usar item magico no itens code
				switch (item) 
				{
				case 1:
					animador.GetComponent<Animator>().SetTrigger("Shoot");
					Instantiate(projectile1, transform.position, transform.rotation);
					//sonar de tiro
					GetComponent<AudioSource>().PlayOneShot(Fireball);
					break;
				case 2:
					animador.GetComponent<Animator>().SetTrigger("Shoot");
					Instantiate(projectile2, transform.position, transform.rotation);
					GetComponent<AudioSource>().PlayOneShot(Fireball);
					break;
				case 3:
					animador.GetComponent<Animator>().SetTrigger("Shoot");
					Instantiate(projectile3, transform.position, transform.rotation);
					GetComponent<AudioSource>().PlayOneShot(Fireball);
					break;
				// With item 0, which is the starting value, nothing fires.
				default:
					print("Sem Itens");
					break;
				}
			}
		}
	}
	//codigo para modelo mario kart. nao funcionando 
	private void UpdateCarro () {
		//modelo mario kart codigo
		vel.space = Space.Self;
		vel.velocity.y = Input.GetAxis("Vertical") * 5;
		vel.angularVelocity = Input.GetAxis("Horizontal") * -180;
	}
	void Update4Direcoes () {
		//movimentação para mover em Position
		vel.space = Space.World;
		vel.velocity.x = Input.GetAxis ("Horizontal") * 3.0f;
		vel.velocity.y = Input.GetAxis ("Vertical") * 3.0f;

		if (vel.velocity.magnitude > 0) {
			animador.GetComponent<Animator> ().SetTrigger("Walk1");
		}
		if (vel.velocity.magnitude <= 0) {
			animador.GetComponent<Animator>().SetTrigger("Idle");
		}
		//movendo na direção que a tecla Comandos
		//funciona com velocidade liberada em velocidade > 3.0f acima, com maxvelocity ativado funciona em velocidade baixa.
		if (vel.velocity.magnitude > 1) {
			// Velocity (0, 3) gives 90 degrees and (-3, 0) gives 180.
			float angle = Mathf.Atan2 (vel.velocity.y, vel.velocity.x) * Mathf.Rad2Deg;
			transform.localEulerAngles = new Vector3 (0, 0, angle);
		}
	}
	//pisca cor de dano
	IEnumerator Flash(float time, float intervalTime) {
		float elapsedTime = 0f;
		int index = 0;
		
		// Only deltaTime is added, not intervalTime. At 60 fps each pass adds about 0.017, so
		// roughly 12 colour changes happen.
		while (elapsedTime < time) {
			mat.color = colors [index % 2];
			elapsedTime += Time.deltaTime;
			index++;
			//espera um tempo para elapsetime ficar maior
			yield return new WaitForSeconds(intervalTime);
		}
		//se elapTime for maior q elapsed linha acima, linha a baixo vai ser igual
		mat.color = Color.white; 
	}
	private void OnCollisionEnter2D(Collision2D col) {
		if (col.gameObject.CompareTag("Enemy")) {
			StartCoroutine(Flash(0.2f, 0.05f));
			GameManager.vidas--;
		}
	}
	//trigger Colision codigo
	private void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.CompareTag("Enemy")) {
			StartCoroutine(Flash(0.2f, 0.05f));
			GameManager.vidas--;//removendo vida
		}
		if (col.gameObject.CompareTag("Projectile")) {
			StartCoroutine(Flash(0.2f, 0.05f));
			GameManager.vidas--;
			Destroy (col.gameObject);
		}
		//Itens
		if (col.gameObject.CompareTag("Item")) {
			// Every Item pickup counts, including repeats of the same name.
			relique++;
			if(col.gameObject.name == "vela up"){
				Vela.SetActive(true);
			}
			if(col.gameObject.name == "cranio up"){
				Cranio.SetActive(true);
			}
			if(col.gameObject.name == "olho up"){
				Olho.SetActive(true);
			}

			Destroy (col.gameObject);
		}
		if (col.gameObject.CompareTag("Vida")) {
			GameManager.vidas++;//adicionando vida
			Destroy (col.gameObject);//destroi o item de vida
		}
	}

}
