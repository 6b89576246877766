/*
 * Runs Program.Explode with four trails and crackling and checks the pitch range and where the one
 * picked color and the trails end up.
 */
using UnityEngine;
using Xunit;

public class ExplosionTests
{
    [Fact]
    public void StartUsesOnePickedColorAndThrowsTrails()
    {
        Explosion explosion = Program.Explode("isBasicExplosion=false", "explosionDetail=true", "trails=4", "crackling=true");
        Assert.InRange(explosion.audio.pitch, 0.8f, 1.2f);
        Color color = explosion.renderer.material.GetColor("_TintColor");
        Assert.Contains(color, explosion.explosionColors);
        Assert.Equal(color with { a = 0.1f }, explosion.glow.material.GetColor("_TintColor"));
        // scene is static and shared, so [^1] reads the newest object made.
        Assert.Equal(color, GameObject.scene[^1].renderer.material.GetColor("_TintColor"));
        Assert.Equal(4, GameObject.scene.FindAll(trail => trail.transform.parent?.gameObject.name == "RocketLauncher").Count);
    }
}
