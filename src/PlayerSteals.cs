using UnityEngine;

/// <summary>
/// Fades the sprite only while the hero moves horizontally, at 0.5 alpha per second. From full
/// alpha 1 that takes two seconds of motion.
/// </summary>
public class PlayerSteals : MonoBehaviour {//Игрок украдкой

	SpriteRenderer _sprite;//Спрайт
	Color color;//цвет
	float speed = 0.5f;//скорость


	void Start () {//при загрузке сцены
	
		 _sprite = gameObject.GetComponent<SpriteRenderer>();//спрайт получает SpriteRenderer нашего объекта
		color = _sprite.color;//цвет равен цвету спрайта
	}
	
	
	void Update () {
	
		if(gameObject.GetComponent<Rigidbody2D>().velocity.x != 0 && color.a != 0){//если скорость Rigidbody2D нашего объекта по Икс не равна 0 и Альфа цвета не равна 0
			color.a -= speed * Time.deltaTime;//Альфа цвета уменьшается на скорость умноженную на время кадра
		}
		if(color.a <= 0){//если цвет компонента Альфа меньше или равен 0
			// Destroy takes effect after this frame, so the final color below is still applied.
			Destroy(this.GetComponent<PlayerSteals>());//уничтожить этот компонент
		}
		_sprite.color = color;//спрайт по цвету равен цвету
	}
}
