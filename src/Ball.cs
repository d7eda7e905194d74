using UnityEngine;



public class Ball : MonoBehaviour
{
    public SinglePlayer singlePlayer;

    void OnTriggerEnter(Collider other)
    {
        // The cup and the water are triggers. Each counts once until SinglePlayer clears its flag.
        if (other.CompareTag("HoleTarget") && !singlePlayer.isInHole)
        {
            singlePlayer.StartCoroutine(singlePlayer.InHole(1f));
        }
        else if (other.CompareTag("OB") && !singlePlayer.isOB)
        {
            singlePlayer.audioSource.PlayOneShot(singlePlayer.splashSound, 1f);
            singlePlayer.StartCoroutine(singlePlayer.WaitOB(2f));
        }
    }
}
