/*
 * Builds the level-select grid. It numbers the configured levels, spawns one button per level
 * under Spacer, unlocks those up to the saved level, and on a click loads the matching scene while
 * recording the chosen level.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour {

    [System.Serializable]
    public class Level {
        public string LevelText;
        public bool IsInteractable;
    }

    public Transform Spacer;
    public GameObject levelButton;
    public int startingShowTextLevel;

    public Level[] LevelList;

    void Start()
    {
        

        FillList();
    }

    void FillList()
    {

		for (int i = 0; i < LevelList.Length; i++) 
		{ 
        // The counter is raised before use, so with startingShowTextLevel at 0 and three entries
        // the labels are 1, 2 and 3.
        startingShowTextLevel++;
		LevelList[i].LevelText=startingShowTextLevel.ToString();
		}

        foreach (Level level in LevelList)
        {
            GameObject newButton = Instantiate(levelButton) as GameObject;
            LevelButton button = newButton.GetComponent<LevelButton>();
            button.LevelText.text = level.LevelText;
           

            button.LevelText.enabled=false;

			// A saved level of 5 unlocks labels 1 to 5. An entry already set interactable in the
			// inspector stays clickable but keeps its lock shown and its label hidden.
			if (PlayerPrefs.GetInt("level")>=System.Convert.ToInt32(level.LevelText))
            {
				level.IsInteractable = true;
				button.Locked.SetActive(false);
				button.LevelText.enabled = true;
            }


            newButton.GetComponent<Button>().interactable = level.IsInteractable;
            // The handler reads the number back from this button's label; button is declared
            // inside the loop, so each lambda keeps its own button.
            newButton.GetComponent<Button>().onClick.AddListener(() => LoadLevel(System.Convert.ToInt32(button.LevelText.text)));
            newButton.transform.SetParent(Spacer, false);
        }
    }


	void LoadLevel(int level)
	{	
		ButtonAudioSource.AudioButton();

		// Level 1 opens the instruction scene and every other level opens the game scene; both
		// store the choice in levelButton.
		if (level == 1)
		{
			Application.LoadLevel("instruction");
			PlayerPrefs.SetInt("levelButton",level);
		}
	    else
		{
			Application.LoadLevel("game");
			PlayerPrefs.SetInt("levelButton",level);
		}
	}

}
