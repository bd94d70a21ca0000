using UnityEngine;

public class TextCloseDoor : MonoBehaviour {//Текст закрытия двери

	public GameObject Door;//общедоступный игровой объект Дверь
	public bool flag;//флаг

	void OnMouseDown(){//при нажатии на данный коллайдер
		// The flag lets the door animate once; if it starts true in the Inspector, taps do
		// nothing.
		if (!flag) {//если флаг не равен истине
			Door.GetComponent<Animation> ().Play (LevelSettings.doorAnimPlay);//дверь получает анимацию и проигрывает анимацию двери из настроек уровня
			flag = true;//флаг равен истине
				}
			}
		}
