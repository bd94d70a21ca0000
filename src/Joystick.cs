using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only holds button references assigned in the Inspector; this class has no behavior of its own.
/// </summary>
public class Joystick : MonoBehaviour {//Джойстик

	public Button Button_Left;//общедоступная кнопка влево
	public Button Button_Right;//общедоступная кнопка вправо
	public Button Button_LeftRun;//общедоступная кнопка бег влево
	public Button Button_RightRun;//общедоступная кнопка бег вправо
	public Button Button_Jump;//общедоступная кнопка прыжок
	public Button Button_Jumpsss;//общедоступная кнопка прыжок
	public Button Button_JumpRunStop;//общедоступная кнопка прыжок остановки
	public Button Button_Gravity;//общедоступная кнопка грвитации

}
