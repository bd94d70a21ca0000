using UnityEngine;

public class Teleport : MonoBehaviour {//Телепорт


	public GameObject playerToTeleport;//общедоступный игровой объект игрока для телепорта

	void OnTriggerEnter2D(Collider2D collider){//при столкновении с коллайдером

		if(collider.gameObject.CompareTag("Player")){//если у встретившегося коллайдера игровой объект с тегом плеер
		// Only the height changes; x is kept and the Vector2 sets z to 0. playerToTeleport must be
		// assigned in the Inspector.
		collider.gameObject.transform.position = new Vector2(collider.gameObject.transform.position.x , 
		                                                     playerToTeleport.transform.position.y);//позиция встретившегося игрового объекта равна Вектор два: его позиция по икс и позиция точки телепорта по игрик
		}
	}
}
