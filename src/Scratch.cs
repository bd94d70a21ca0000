using UnityEngine;

public class Scratch : MonoBehaviour {//Царапина

	/// <summary>
	/// Needs a collider on this object; the whole object is removed, not only this component.
	/// </summary>
	void OnMouseEnter(){//если курсор зашел в область коллайдер2д данного объекта
		Destroy (gameObject);//Уничтожить полученный объект
	}
}
