// Does Unity's part for src/Explosion.cs: the scene, the inspector's settings, the run.
using System;
using System.Collections;
using UnityEngine;

// Applies args as name=value settings, then prints each scene object; ?. leaves blanks for a
// missing parent or component.
Program.Explode(args);
foreach (GameObject shown in GameObject.scene)
    Console.WriteLine($"{shown.name} {shown.transform.parent?.gameObject.name} {shown.audio?.pitch} {shown.renderer?.material.GetColor("_TintColor")} {shown.rigidbody?.velocity}");

public partial class Program
{
    public static Explosion Explode(params string[] settings)
    {
        new GameObject("RocketLauncher");
        GameObject exploding = new("Explosion"), glow = new("Glow"), trail = new("Trail"), crackling = new("Crackling");
        // explosion.renderer and explosion.audio resolve through gameObject to these; the test
        // reads both.
        exploding.renderer = new();
        exploding.audio = new();
        glow.renderer = new();
        trail.rigidbody = new();
        crackling.renderer = new();
        Explosion explosion = new() { gameObject = exploding, glow = glow.renderer, trail = trail.transform };
        explosion.explosionColors = [new(1, 0, 0, 1), new(0, 0, 1, 1)];
        explosion.cracklingEffect = crackling.transform;
        foreach (string setting in settings)
        {
            string[] pair = setting.Split('=');
            System.Reflection.FieldInfo field = typeof(Explosion).GetField(pair[0]);
            // Text becomes the field's type, e.g. "trails=4" gives 4 in a numeric field; an
            // unknown name makes field null and throws.
            field.SetValue(explosion, Convert.ChangeType(pair[1], field.FieldType));
        }
        // Runs the coroutine to its end at once, ignoring yielded waits.
        for (IEnumerator start = explosion.Start(); start.MoveNext();)
        {
        }
        return explosion;
    }
}
