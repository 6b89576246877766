/*
 * Picks one random color for the explosion, tints the optional glow and, for basic or detailed
 * explosions, this object's own material with it. Non-basic explosions instead spawn trail copies
 * flying off in random directions. With crackling set, a crackling effect is spawned after a short
 * delay and given this material's tint.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Explosion : MonoBehaviour
{
    public Renderer glow;
    public Color[] explosionColors;
    public Transform trail;
    public int trails;
    public float trailVelocity;
    public bool useTrailColor;

    public bool isBasicExplosion;
    public bool explosionDetail;

    public bool crackling;
    public Transform cracklingEffect;

    public Explosion()
    {
        useTrailColor = true;
        isBasicExplosion = true;
    }

    public virtual IEnumerator Start()
    {
        if (audio)
            audio.pitch = Random.Range(0.8f, 1.2f);

        // Needs at least one color; with 4 colors, Random.value 0.6 gives index 2.
        Color color = explosionColors[(int) (Random.value * explosionColors.Length)];

        // The glow keeps the hue but a fixed alpha of 0.1.
        if (glow)
            glow.material.SetColor("_TintColor", new Color(color.r, color.g, color.b, 0.1f));

        if (explosionDetail)
            renderer.material.SetColor("_TintColor", color);

        if (isBasicExplosion == true)
            renderer.material.SetColor("_TintColor", color);

        else
        {
            for (int i = 0; i < trails; i++)
            {
                Transform clone;
                clone = (Transform) Instantiate(trail, transform.position, transform.rotation);
                // A scene object named RocketLauncher must exist, or this line fails.
                clone.transform.parent = GameObject.Find("RocketLauncher").transform;

                // Each axis is drawn independently from the range between minus and plus
                // trailVelocity.
                float xVelo = Random.Range(-trailVelocity, trailVelocity);
                float yVelo = Random.Range(-trailVelocity, trailVelocity);
                float zVelo = Random.Range(-trailVelocity, trailVelocity);

                clone.rigidbody.velocity = new Vector3(xVelo, yVelo, zVelo);


            }
        }

        if (crackling)
        {
            yield return new WaitForSeconds(0.65f);

            Transform endingCrackling;
            endingCrackling = (Transform) Instantiate(cracklingEffect, transform.position, transform.rotation);

            // Copies this material's current tint, which is the picked color only if a tint branch
            // above ran.
            endingCrackling.renderer.material.SetColor("_TintColor", renderer.material.GetColor("_TintColor"));
        }

        yield break;
    }
}
