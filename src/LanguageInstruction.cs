using UnityEngine;
using UnityEngine.UI;//для юзанья шрифтов приходиться подключать Системную библиотеку юми юай 

/// <summary>
/// Tutorial screen: each Click highlights the next control button, moves the pointer and swaps the
/// caption, and the fourth click starts the game.
/// </summary>
public class LanguageInstruction : MonoBehaviour {//На разных языках

	public Image Left;//общедоступный имидж слева
	public Image Right;//общедоступный имидж справа
	public Image Jump;//общедоступный имидж прыжок
	public Image Help;//общедоступный имидж помощь
	public Image Pause;//общедоступный имидж пауза

	public RectTransform Chel;//общедоступный трансформ человека
	public RectTransform Pointer;//общедоступный трансформ указателя
	public RectTransform Directions;//общедоступный трансформ направлений
	public RectTransform UpPosition;//общедоступный трансформ верней позиций
	public RectTransform DownPosition;//общедоступный трансформ нижней позиций

	public Text TextInstructions;//общедоступный текст инструкции

	public Font fontEN;//общедоступный шрифт англ
	public Font fontRU;//общедоступный шрифт рус
	public Font fontIT;//общедоступный шрифт итал
	public Font fontFR;//общедоступный шрифт фран
	public Font fontSP;//общедоступный шрифт исп
	public Font fontGR;//общедоступный шрифт герм
	public Font fontPR;//общедоступный шрифт порт
	public Font fontJA;//общедоступный шрифт япон
	public Font fontCH;//общедоступный шрифт кит
	public Font fontKO;//общедоступный шрифт кор







	/// <summary>
	/// Steps 0, 1 and 2 show jump, pause and help. Any value above 2 makes the next click load the
	/// scene, so a nonzero Inspector value skips steps.
	/// </summary>
	public int counter;//общедоступный целый счетчик
	private Image _image;//закрытая переменная имидж
	private Color color255;//закрытая переменная цвета255
	private Color color60;//закрытая переменная цвета60


	void Start () {//при загрузке сцена
	
		// Both colors are copied from images at load, so the tint Jump has in the scene becomes
		// the dimmed state for every button.
		color255 = Chel.GetComponent<Image>().color;//цвет255 равен цвету имиджа человека
		color60 = Jump.color;//цвет60 равен цвету Джампа
		color255.a = 255;//цвет255 компонент Альфа на 255
		Pointer.GetComponent<Animation>().Play("PointerLeftDown");//указатель получает анимацию и запускает анимацию Стрелка слева внизу
		// Zero anchors pin Directions to the bottom-left corner, the starting layout that the
		// mirroring in PointerMove builds on.
		Directions.anchorMax = Vector2.zero;//крайний якорь направлений равняется двухмерным нулевым координатам
		Directions.anchorMin = Vector2.zero;//меньший якорь направлений равняется двухмерным нулевым координатам
		Directions.localPosition = DownPosition.localPosition;//локальное положение направлений равняется локальному положению нижней позиции
		// The font is chosen only here, so later captions rely on it. A missing or unknown
		// language code leaves the scene's font and text in place, and later steps keep that
		// caption too.
		if (PlayerPrefs.GetString("Language") == "RU") {//если объект PlayerPrefs получает строку по языку равен "RU"
						TextInstructions.font = fontRU;//шрифт текста равен шрифту русского языка
						TextInstructions.text = "Управление";//текст инструкции
				}
		if (PlayerPrefs.GetString("Language") == "EN") {
			TextInstructions.font = fontEN;
			TextInstructions.text = "Control";
		}
		if (PlayerPrefs.GetString("Language") == "IT") {
			TextInstructions.font = fontIT;
			TextInstructions.text = "Controlli";
		}
		if (PlayerPrefs.GetString("Language") == "FR") {
			TextInstructions.font = fontFR;
			TextInstructions.text = "Commande";
		}
		if (PlayerPrefs.GetString("Language") == "SP") {
			TextInstructions.font = fontSP;
			TextInstructions.text = "Gestión";
		}
		if (PlayerPrefs.GetString("Language") == "GR") {
			TextInstructions.font = fontGR;
			TextInstructions.text = "Optionen";
		}
		if (PlayerPrefs.GetString("Language") == "PR") {
			TextInstructions.font = fontPR;
			TextInstructions.text = "Guiar";
		}
		if (PlayerPrefs.GetString("Language") == "JA") {
			TextInstructions.font = fontJA;
			TextInstructions.text = "管理";
		}
		if (PlayerPrefs.GetString("Language") == "CH") {
			TextInstructions.font = fontCH;
			TextInstructions.text = "操纵";
		}
		if (PlayerPrefs.GetString("Language") == "KO") {
			TextInstructions.font = fontKO;
			TextInstructions.text = "관리";
		}
		}

	public void Click(){//Метод для кнопки в юай
		
		// All three helpers read counter before it grows, so the increment must stay last.
		if (counter <= 2) {//если счетчик меньше или равен 2
						VisibleButton ();//метод видимой кнопки
						PointerMove ();//метод передвижения указателя
						Language ();//метод языка
						counter++;//счетчик увеличивается на 1
				} else if (counter > 2) {//иначе если счетчик больше двух 
						// Reached on the fourth click, once counter is 3; the scene named "game"
						// must be in the build.
						Application.LoadLevel ("game");//загружай уровень (название сцены игры)
				}
		}
	/// <summary>
	/// Brightens the button being taught and dims the one taught before: Jump first, dimming Left
	/// and Right, then Pause, then Help.
	/// </summary>
	void VisibleButton(){//метод видимой кнопки

		if (counter == 0) {//если счетчик равен ноль
						Jump.color = color255;//цвет полученного имиджа дай в наш созданный цвет255
						Left.color = color60;//цвет полученного имиджа дай в наш созданный цвет60
						Right.color = color60;//цвет полученного имиджа дай в наш созданный цвет60
				} else if (counter == 1) {//иначе если счетчик равен 1
						Pause.color = color255;//цвет полученного имиджа дай в наш созданный цвет255
						Jump.color = color60;//цвет полученного имиджа дай в наш созданный цвет60
				} else if (counter == 2) {//иначе если счетчик равен 2
						Help.color = color255;//цвет полученного имиджа дай в наш созданный цвет255
						Pause.color = color60;//цвет полученного имиджа дай в наш созданный цвет60
				}
		}
	/// <summary>
	/// Each step moves Directions to the next corner (bottom-right, top-right, top-left) and
	/// mirrors one offset axis so the offset keeps its size. For example, (120, 80) from
	/// bottom-left becomes (-120, 80) at bottom-right. The steps assume they run in order from the
	/// Start layout.
	/// </summary>
	void PointerMove () {//метод для передвижения указателя
		if (counter == 0) {//если счетчик равен 0
			Directions.localPosition = DownPosition.localPosition;//локальная позиция направлений равняется локальной позиции нижней позиции
			Directions.anchorMax = Vector2.right;
			Directions.anchorMin = Vector2.right;
			Directions.anchoredPosition = new Vector2(-Directions.anchoredPosition.x , 
			                                          Directions.anchoredPosition.y );
			Pointer.GetComponent<Animation>().Play("PointerRightDown");
			// Negative x scale mirrors the figure; step 2 sets it back to 1.
			Chel.localScale = new Vector3(-1,1,1);
				} else if(counter == 1){
						Directions.localPosition = UpPosition.localPosition;//локальная позиция направлений равняется локальной позиции верхней позиции
						Directions.anchorMax = Vector2.one;
						Directions.anchorMin = Vector2.one;
						Directions.anchoredPosition = new Vector2(Directions.anchoredPosition.x , 
						                                         -Directions.anchoredPosition.y );
						Pointer.GetComponent<Animation>().Play("PointerRightUp");
				} else if (counter == 2) {
						Directions.localPosition = UpPosition.localPosition;//локальная позиция направлений равняется локальной позиции верхней позиции
						Directions.anchorMax = Vector2.up;
						Directions.anchorMin = Vector2.up;
						Directions.anchoredPosition = new Vector2(-Directions.anchoredPosition.x , 
						                                          Directions.anchoredPosition.y );
						Pointer.GetComponent<Animation>().Play("PointerLeftUp");
						Chel.localScale = new Vector3(1,1,1);
				}

		}

	/// <summary>
	/// The caption matches the button just highlighted in VisibleButton for the same counter value.
	/// </summary>
	void Language(){//метод языка
		//если счетчик равен 0
		if (counter == 0) {
						
						if (PlayerPrefs.GetString("Language") == "RU") {//если объект PlayerPrefs получает строку по языку равен "RU"
								TextInstructions.text = "Прыжок";//текст инструкции - прыжок
						}
						if (PlayerPrefs.GetString("Language") == "EN") {
								TextInstructions.text = "Jump";
						}
						if (PlayerPrefs.GetString("Language") == "IT") {
								TextInstructions.text = "Salto";
						}
						if (PlayerPrefs.GetString("Language") == "FR") {
								TextInstructions.text = "Saut";
						}
						if (PlayerPrefs.GetString("Language") == "SP") {
								TextInstructions.text = "Salto";
						}
						if (PlayerPrefs.GetString("Language") == "GR") {
								TextInstructions.text = "Sprung";
						}
						if (PlayerPrefs.GetString("Language") == "PR") {
								TextInstructions.text = "Salto";
						}
						if (PlayerPrefs.GetString("Language") == "JA") {
								TextInstructions.text = "飛躍";
						}
						if (PlayerPrefs.GetString("Language") == "CH") {
								TextInstructions.text = "跳跃";
						}
						if (PlayerPrefs.GetString("Language") == "KO") {
								TextInstructions.text = "점프";
						}
				} else if (counter == 1) {//иначе если счетчик равен 1

						if (PlayerPrefs.GetString("Language") == "RU") {//если объект PlayerPrefs получает строку по языку равен "RU"
								TextInstructions.text = "Пауза";//текст инструкции - пауза
						}
						if (PlayerPrefs.GetString("Language") == "EN") {
								TextInstructions.text = "Pause";
						}
						if (PlayerPrefs.GetString("Language") == "IT") {
								TextInstructions.text = "Pausa";
						}
						if (PlayerPrefs.GetString("Language") == "FR") {
								TextInstructions.text = "Pause";
						}
						if (PlayerPrefs.GetString("Language") == "SP") {
								TextInstructions.text = "Pausa";
						}
						if (PlayerPrefs.GetString("Language") == "GR") {
								TextInstructions.text = "Pause";
						}
						if (PlayerPrefs.GetString("Language") == "PR") {
								TextInstructions.text = "Pause";
						}
						if (PlayerPrefs.GetString("Language") == "JA") {
								TextInstructions.text = "絶え間";
						}
						if (PlayerPrefs.GetString("Language") == "CH") {
								TextInstructions.text = "停顿";
						}
						if (PlayerPrefs.GetString("Language") == "KO") {
								TextInstructions.text = "정지";
						}
				} else if (counter == 2) {//иначе если счетчик равен 2
						if (PlayerPrefs.GetString("Language") == "RU") {//если объект PlayerPrefs получает строку по языку равен "RU"
								TextInstructions.text = "Подсказка";//текст инструкции - подсказка
						}
						if (PlayerPrefs.GetString("Language") == "EN") {
								TextInstructions.text = "Help";
						}
						if (PlayerPrefs.GetString("Language") == "IT") {
								TextInstructions.text = "Suggerimento";
						}
						if (PlayerPrefs.GetString("Language") == "FR") {
								TextInstructions.text = "Invite";
						}
						if (PlayerPrefs.GetString("Language") == "SP") {
								TextInstructions.text = "Pista";
						}
						if (PlayerPrefs.GetString("Language") == "GR") {
								TextInstructions.text = "Tip";
						}
						if (PlayerPrefs.GetString("Language") == "PR") {
								TextInstructions.text = "Dica";
						}
						if (PlayerPrefs.GetString("Language") == "JA") {
								TextInstructions.text = "ヒント";
						}
						if (PlayerPrefs.GetString("Language") == "CH") {
								TextInstructions.text = "提示";
						}
						if (PlayerPrefs.GetString("Language") == "KO") {
								TextInstructions.text = "힌트";
						}
				}
		}

		}
