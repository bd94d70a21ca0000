using UnityEngine;

/// <summary>
/// Moves the hero by device tilt; touching a "Spine" trigger sets the shared death flag.
/// </summary>
public class PlayerAcceleration : MonoBehaviour {//акселерометр

	Vector3 acceleration;//ускорение
	float speed = 100;	//скорость персонажа
	void Start () {//при загрузке сцены

		acceleration = Input.acceleration;//ускорение получает показания акселерометра
		gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(acceleration.x,acceleration.y) * speed * Time.deltaTime;//скорость тела = Вектор двух компонентов ускорение икс и игрек умножить на скорость и время кадра

	}
	
		void FixedUpdate () {

		acceleration = Input.acceleration;//ускорение получает показания акселерометра
		// Inside FixedUpdate, Time.deltaTime equals the fixed step. For example, tilt x 0.5 with
		// speed 100 and a 0.02 step gives 1 unit per second.
		gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(acceleration.x,acceleration.y) * speed * Time.deltaTime;
			//скорость полученного объекта = Вектор двух компонентов ускорение икс и игрек умножить на скорость и время кадра
	}

	void OnTriggerEnter2D(Collider2D collider){//Метод столкновения с коллайдером
	
		if(collider.gameObject.CompareTag("Spine")){//если у соприкоснувшегося коллайдера игровой объект с тегом шипа
			LevelSettings.deadPlayer = true;//игрок мертв = истине
		}
	}
}
