using UnityEngine;

/// <summary>
/// Key pickup: the player touching it through a trigger or a solid collider reveals and opens the
/// door, spawns a flash and hides the key.
/// </summary>
public class KeyOpenDoor : MonoBehaviour {//Ключ откройте дверь

	public GameObject Door;//общедоступный игровой объект Двери 
	public GameObject Flash;//общедоступный игровой объект Вспышки


	void OnTriggerEnter2D(Collider2D collider){//при входе в коллайдер
		if(collider.gameObject.CompareTag("Player")){//если коллайдер получающий игровой объект равняется тегу плеер
			
			// The door is activated first so its animation plays on an active object.
			if(Door.activeSelf == false) {//если дверь не активна
				Door.SetActive(true);//дверь активная = истине
			}						
		Door.GetComponent<Animation>().Play(LevelSettings.doorAnimPlay);//дверь получает анимацию и проигрывает анимацию открытия двери
		Instantiate(Flash,gameObject.transform.position,Quaternion.identity);//создать вспышку в позиции полученного игрового объекта без вращения
		// Deactivating the key stops further contact callbacks, so later touches do not repeat the
		// door and flash.
		gameObject.SetActive(false);//полученный игровой объект ключа не активный
		gameObject.GetComponent<SpriteRenderer>().enabled = false;//Спрайт полученного объекта не активный
		}
	}
	/// <summary>
	/// Same steps as the trigger path, for a key whose collider is not a trigger.
	/// </summary>
	void OnCollisionEnter2D(Collision2D collis)//при столкновении с коллайдером
	{
		if(collis.gameObject.CompareTag("Player"))//если коллизия получающая игровой объект равняется тегу плеер
		{
			if(Door.activeSelf == false) {//если дверь не активна
				Door.SetActive(true);//дверь активная = истине
			}			
			Door.GetComponent<Animation>().Play(LevelSettings.doorAnimPlay);//дверь получает анимацию и проигрывает анимацию открытия двери
			Instantiate(Flash,gameObject.transform.position,Quaternion.identity);//создать вспышку в позиции полученного игрового объекта без вращения
			gameObject.SetActive(false);//полученный игровой объект ключа не активный
			gameObject.GetComponent<SpriteRenderer>().enabled = false;//Спрайт полученного объекта не активный
		}
	}
}
