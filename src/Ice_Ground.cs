/*
 * Keeps an ice object upright and at its starting height, grows it from scale 0.3, and fades its
 * Ice1 and Ice2 child sprites down to 0.7 alpha. The nVar.PS_BigIce flag chooses both the collider
 * size in Start and the growth limit in Update.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using InsaneScatterbrain;
using UnityEngine.UI;

public class Ice_Ground : MonoBehaviour
{
	public GameObject Ice;

	public float nY;

	Vector2 eOffset;
	Vector2 eSize;

	void Start ()
    {
        Ice.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);

        nY = Ice.transform.position.y;

        // The collider offset and size are in local units, so they scale with the transform as the
        // ice grows.
        if (nVar.PS_BigIce == 1)
        {
            eOffset = new Vector2(0, 40);
            eSize = new Vector2(30, 80);
        }
        else
        {
            eOffset = new Vector2(0, 30);
            eSize = new Vector2(20, 60);
        }

        Ice.GetComponent<BoxCollider2D>().offset = eOffset;
        Ice.GetComponent<BoxCollider2D>().size = eSize;
    }

    void Update()
    {
        // Skipped while paused, when timeScale is 0.
        if (Time.timeScale != 0)
        {
            // Rotation and y are reset every frame to cancel any physics spin or vertical drift; x
            // stays free.
            Ice.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));

            Ice.transform.position = new Vector2(Ice.transform.position.x, nY);

            // Growth stops once x reaches at least the limit, so it overshoots. At 60 fps each
            // frame adds about 0.333: 0.3, 0.633, 0.967, then 1.3, where it stops.
            if (Ice.transform.localScale.x < 1 && nVar.PS_BigIce == 0)
            {
                Ice.transform.localScale = new Vector3(Ice.transform.localScale.x + 20 * Time.deltaTime, Ice.transform.localScale.y + 20 * Time.deltaTime, Ice.transform.localScale.z + 20 * Time.deltaTime);
            }
            else if (Ice.transform.localScale.x < 1.5 && nVar.PS_BigIce == 1)
            {
                Ice.transform.localScale = new Vector3(Ice.transform.localScale.x + 20 * Time.deltaTime, Ice.transform.localScale.y + 20 * Time.deltaTime, Ice.transform.localScale.z + 20 * Time.deltaTime);
            }

            GameObject Ice1 = Ice.transform.Find("Ice1").gameObject;
            GameObject Ice2 = Ice.transform.Find("Ice2").gameObject;

            // The fade runs at 0.45 a second, so a sprite at alpha 1 gets to 0.7 in about 0.67
            // seconds. It can end slightly below 0.7 because the check happens before each step.
            if (Ice1.GetComponent<SpriteRenderer>().color.a > 0.7f)
            {
                Ice1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, Ice1.GetComponent<SpriteRenderer>().color.a - 0.45f * Time.deltaTime);
            }

            if (Ice2.GetComponent<SpriteRenderer>().color.a > 0.7f)
            {
                Ice2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, Ice2.GetComponent<SpriteRenderer>().color.a - 0.45f * Time.deltaTime);
            }
        }
	}

    void OnTriggerStay2D(Collider2D obj)
    {
        // Turns off the BoxCollider2D of another ice object that overlaps this trigger.
        if (obj.gameObject.tag == "Ice_Ground")
        {
            obj.GetComponent<BoxCollider2D>().enabled = false;
        }
    }
}
