/*
 * Bounces the ball off a launcher with a one-second cooldown. A 2D collision from the object named
 * Top, while ready, plays a sound and pushes the ball up and sideways. It turns the child sprite
 * red and starts a coroutine that restores white and readiness after one second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class shooterShoot : MonoBehaviour {

    bool canShoot;

    /// <summary>
    /// White marks ready and red marks cooling down; both colours go to the child named New Sprite.
    /// </summary>
    Vector4 readyColor = new Vector4(1, 1, 1, 1);
    Vector4 redColor = new Vector4(1, 0, 0, 1);

    void Start ()
    {
        canShoot = true;
        gameObject.transform.FindChild("New Sprite").gameObject.GetComponent<SpriteRenderer>().color = readyColor;

    }

    void Update () {

    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.name == "Top" && canShoot)
        {

            GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();
            GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();
            GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();
            GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();
           
            // Only shooterLeft pushes right (+260); any other name pushes left (-260). Both push
            // 350 upward.
            if (gameObject.name == "shooterLeft")
            {
                coll.rigidbody.AddForce(new Vector2(260, 350));
                gameObject.transform.FindChild("New Sprite").gameObject.GetComponent<SpriteRenderer>().color = redColor;
            }
            else
            {
                coll.rigidbody.AddForce(new Vector2(-260, 350));
                gameObject.transform.FindChild("New Sprite").gameObject.GetComponent<SpriteRenderer>().color = redColor;
            }
            StartCoroutine(shoot());
        }
    }

    IEnumerator shoot()
    {
        // Runs inside StartCoroutine before the first yield, so a second collision in the same
        // frame already sees canShoot false.
        canShoot = false;
        yield return new WaitForSeconds(1f);

        gameObject.transform.FindChild("New Sprite").gameObject.GetComponent<SpriteRenderer>().color = readyColor;

        canShoot = true;
    }
}
