using UnityEngine;

public class TapTapOpenDoor : MonoBehaviour {//Нажмите Нажмите Откройте дверь

	 /// <summary>
	 /// Static, so all tap objects share one count, which LevelSettings resets on each start of a
	 /// level. The third tap anywhere, and every tap after it, plays the parent's door.
	 /// </summary>
	 public static int count = 0;//счетчик

	void OnMouseDown(){//При нажатии на коллайдер 
	if(count >= 2) {//если счетчик больше или равен двум
		gameObject.transform.parent.GetComponent<Animation> ().Play (LevelSettings.doorAnimPlay);//у родителя полученного объекта проиграть анимацию двери из настроек уровня
			}
		count++;//счетчик увеличиваеться на 1
	}
}
