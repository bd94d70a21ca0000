/*
 * EndFon only deactivates this object, so it can be activated again later.
 */
using UnityEngine;

public class StartBlackfonMenu : MonoBehaviour 
{
    public void EndFon()
    {
        gameObject.SetActive(false);
    }
}
