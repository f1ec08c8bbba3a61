/*
 * Forwards this button's label text to DecCorrect on the system object.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyButton : MonoBehaviour
{
    public Text valuename;
    public GameObject system;


    public void click()
    {
        system.SendMessage("DecCorrect", valuename.text);
    }
}
