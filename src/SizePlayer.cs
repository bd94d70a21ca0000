using UnityEngine;

public class SizePlayer : MonoBehaviour {//Игрок размера

	void Update () {
	
		// Height and depth lose 0.05 per second while width stays. From scale 1 the hero dies
		// after 20 seconds.
		gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x , 
		                                              gameObject.transform.localScale.y - 0.05f * Time.deltaTime,
		                                              gameObject.transform.localScale.z - 0.05f * Time.deltaTime);//трансформ локального масштаба полученого объекта равняется в Вектор три по его компоненту Икс
		//,компонент Игрик от его компонента Игрик минус 0.05 умножить на время кадра,компоненту Зет от его компонента Зет минус 0.05 умножить на время кадра
		if (gameObject.transform.localScale.y <= 0) {//если локальный масштаб полученного объекта по его компоненту Игрик меньше или равен 0
			LevelSettings.deadPlayer = true;//игрок мертв = истине
		}
	}
}
