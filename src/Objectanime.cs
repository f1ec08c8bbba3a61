/*
 * Shows or hides its object by setting the Animator bool isout: inwindow clears it, outwindow sets
 * it; GameSystem calls both.
 */
using UnityEngine;

public class Objectanime : MonoBehaviour
{

    public Animator animeCtrl;

    void Start()
    {
        animeCtrl = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    
    public void inwindow()
    {
        animeCtrl.SetBool("isout", false);
    }

    public void outwindow()
    {
        animeCtrl.SetBool("isout", true);
    }
}
