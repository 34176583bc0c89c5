/*
 * Drives the visual-effect scripts through 0.02-second frames and checks what they leave in
 * materials, transforms and added components. Make keeps each object inactive while its fields are
 * set, then activates it. Run rounds seconds to whole frames, and Host.Frame steps a single frame.
 * Exact equality on vectors, rects and colours compares every field with no tolerance, because
 * these stub structs override no Equals.
 */
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
    [Fact]
    public void AnimateUV_steps_through_the_tiles_of_the_shared_material()
    {
        MeshRenderer mesh = Make<MeshRenderer>("Water");
        mesh.gameObject.AddComponent<AnimateUV>();
        // 0.16 s is 8 frames. Once material is first read, sharedMaterial points at that copy, so
        // sharedMaterial shows the offset whichever of the two the script writes.
        Run(0.16f);
        Assert.Equal(new Vector2(0.5f, 0), mesh.sharedMaterial.GetTextureOffset("_MainTex"));
    }

    [Fact]
    public void ScrollUV_scrolls_the_texture()
    {
        MeshRenderer mesh = Make<MeshRenderer>("Water");
        mesh.gameObject.AddComponent<ScrollUV>();
        // 25 frames; 0.5 after 0.5 s means a scroll of about one unit per second along x, checked
        // to 3 decimals so that summed float steps still pass.
        Run(0.5f);
        Assert.Equal(0.5f, mesh.material.GetTextureOffset("_MainTex").x, 3);
    }

    [Fact]
    public void MyAlpha_pulses_the_tint_of_its_meshes()
    {
        MeshRenderer mesh = Make<MeshRenderer>("Glow");
        mesh.gameObject.AddComponent<MyAlpha>();
        Run(0.5f);
        Assert.Equal(0.5f, mesh.material.GetColor("_TintColor").r, 2);
    }

    [Fact]
    public void MyAlpha1_steps_its_colour_toward_the_start_colour()
    {
        MyAlpha1 alpha = Make<MeshRenderer>("Glow").gameObject.AddComponent<MyAlpha1>();
        alpha.endColor = Color.white;
        // material.color reads the "_Color" entry, the property named in pass, so the assertion
        // sees what the script writes there.
        alpha.pass = "_Color";
        Run(0.5f);
        Assert.Equal(0.75f, alpha.renderer.material.color.r, 3);
    }

    [Fact]
    public void MyScale_grows_to_its_factor_and_destroys_itself()
    {
        MyScale scale = Make<MyScale>("Pop");
        scale.scaleFactor = new Vector3(2, 1, 1);
        scale.selfDestruct = true;
        Run(0.5f);
        // 1.5 is halfway from 1 to the factor's 2. The later check wants exactly 2, and
        // Assert.False goes through Object's bool conversion, which is false once the deferred
        // Destroy has run.
        Assert.Equal(1.5f, scale.transform.localScale.x, 3);
        Run(0.6f);
        Assert.Equal(2f, scale.transform.localScale.x);
        Assert.False(scale);
    }

    [Fact]
    public void RotateY_turns_the_object()
    {
        RotateY rotate = Make<RotateY>("Planet");
        rotate.speedY = 1;
        rotate.speedX = 2;
        Run(0.5f);
        // 28.6 is half a radian in degrees (0.5 × 57.29578 ≈ 28.65), compared to one decimal.
        Assert.Equal(28.6f, rotate.transform.eulerAngles.y, 1);
        Assert.Equal(50f, rotate.transform.eulerAngles.z, 3);
    }

    [Fact]
    public void FadeInFadeOut_fades_its_mesh_in_and_then_hides_it()
    {
        // The lambda adds the child mesh while the panel is still inactive, so the mesh exists
        // before the panel's own Awake.
        FadeInFadeOut fade = Make<FadeInFadeOut>("Panel", null, panel => Make<MeshRenderer>("Mesh", panel.gameObject));
        // Reading material here makes the renderer's copy up front, so this reference stays the
        // object that later writes land in.
        Material material = fade.GetComponentsInChildren<MeshRenderer>()[0].material;
        fade.FadeIn();
        Run(1.1f);
        Assert.Equal(0.5f, material.GetColor("_TintColor").a);
        fade.FadeOut();
        Run(0.5f);
        // A FadeIn during a half-done fade-out must win: 2 seconds later the panel is still
        // active.
        fade.FadeIn();
        Run(2);
        Assert.True(fade.gameObject.active);
        fade.FadeOut();
        Run(1.1f);
        Assert.False(fade.gameObject.active);
        Assert.Equal(0f, material.GetColor("_TintColor").a);
    }

    [Fact]
    public void BigFlash_fades_in_holds_fades_out_and_destroys_itself()
    {
        GameObject ship = new GameObject("Ship");
        ship.transform.position = new Vector3(5, 5, 5);
        BigFlash flash = Make<BigFlash>("Flash", ship);
        flash.autoStart = flash.autoDestruct = true;
        Run(0.5f);
        // Transform's parent setter keeps world position, so leaving the ship does not move the
        // flash; 3.1 s in total must see it destroyed.
        Assert.Null(flash.transform.parent);
        Assert.Equal(0.25f, flash.guiTexture.color.a, 2);
        Run(2.6f);
        Assert.False(flash);
    }

    [Fact]
    public void CameraShake_shakes_the_chosen_axes_until_it_dies_down()
    {
        CameraShake shake = Make<CameraShake>("Camera");
        shake.zAxis = false;
        shake.DoShake(1, 2);
        Host.Frame(Frame);
        Assert.NotEqual(0f, shake.transform.position.x);
        // z must stay exactly 0 because zAxis is off, while one frame is enough to move x.
        Assert.Equal(0f, shake.transform.position.z);
        Run(0.6f);
        Assert.False(shake.shake);
    }

    [Fact]
    public void BGadjust_blends_the_background_colours_by_depth()
    {
        BGadjust adjust = Make<BGadjust>("Diver");
        adjust.background = Make<MeshRenderer>("Background").gameObject;
        adjust.bgFX1 = Make<MeshRenderer>("FX1").gameObject;
        adjust.bgFX2 = Make<MeshRenderer>("FX2").gameObject;
        adjust.inColor = adjust.inFXColor = Color.white;
        adjust.transform.position = new Vector3(0, 0, 90);
        Host.Frame(Frame);
        // At depth 90 the background's red and the second effect's tint alpha are both expected at
        // half of white.
        Assert.Equal(0.5f, adjust.background.renderer.material.color.r, 3);
        Assert.Equal(0.5f, adjust.bgFX2.renderer.material.GetColor("_TintColor").a, 3);
    }

    [Fact]
    public void BgFXzPos_keeps_its_gap_behind_the_parent()
    {
        BgFXzPos fx = Make<BgFXzPos>("FX");
        fx.parent = new GameObject("Diver");
        fx.parent.transform.position = new Vector3(0, 0, 20);
        fx.offset = 5;
        fx.transform.position = new Vector3(1, 2, 0);
        Host.Frame(Frame);
        // x and y are kept, and z becomes the parent's 20 minus the offset 5. fx.parent is the
        // script's own GameObject field, not the Transform parent.
        Assert.Equal(new Vector3(1, 2, 15), fx.transform.position);
    }

    [Fact]
    public void SmoothFollow_circles_the_head_from_behind()
    {
        Make<Head>("Head").transform.position = new Vector3(1, 2, 3);
        SmoothFollow follow = Make<SmoothFollow>("Camera");
        Run(0.5f);
        Vector3 gap = follow.transform.position - Head.instance.transform.position;
        // The camera should sit exactly 10 units behind the head on z, on a unit circle around it
        // in x and y.
        Assert.Equal(-10f, gap.z);
        Assert.Equal(1f, gap.x * gap.x + gap.y * gap.y, 3);
    }

    [Fact]
    public void cameraPostProcess_adds_glow_and_motion_blur()
    {
        cameraPostProcess post = Make<cameraPostProcess>("Camera");
        post.glowTintColor = Color.red;
        Host.Frame(Frame);
        GlowEffect glow = post.GetComponent<GlowEffect>();
        // Assert.Same holds because Shader.Find keeps one Shader per name.
        Assert.Same(Shader.Find("Hidden/GlowCompose"), glow.compositeShader);
        Assert.Equal(Color.red, glow.glowTint);
        Assert.Equal(0.2f, post.GetComponent<MotionBlur>().blurAmount);
    }
}
