/*
 * Fades this hint in when the main player enters its trigger and fades it out when they leave; the
 * trigger is then disabled and re-armed only by re-enabling the object.
 */
using UnityEngine;

public class Tip1 : MonoBehaviour
{
    void OnEnable()
    {
        // Starts fully transparent.
        renderer.material.color = new Color (1, 1, 1, 0);
        collider.enabled = true;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player")&&other.GetComponent<Player>().PlayerID==GameData.MainPlayerID)
        {
            iTween.FadeTo(gameObject, 1, 0.6f);
        }

    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player") && other.GetComponent<Player>().PlayerID == GameData.MainPlayerID)
        {
            // Stops the fade-in first so it does not compete with the fade-out.
            iTween.Stop(gameObject);
            iTween.FadeTo(gameObject, 0, 0.8f);
            collider.enabled = false;
        }
    }
}
