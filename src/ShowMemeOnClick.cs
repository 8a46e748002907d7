/*
 * Each time the button handler runs, toggles the assigned object: it shows the object when hidden
 * and hides it when shown.
 */
using UnityEngine;

public class ShowMemeOnClick : MonoBehaviour
{
    public GameObject Meme;

    public void Show()
    {
        Meme.SetActive(true);
    }
    public void Hide()
    {
        Meme.SetActive(false);
    }
    public void ButtonClicked()
    {
        // Because this checks hierarchy activity, an object under an inactive parent counts as
        // hidden, so the next click shows it.
        if (Meme.activeInHierarchy)
        {
            Hide();
        }
        else
        {
            Show();
        }
    }
}
