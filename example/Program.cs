/*
 * Builds a steam renderer with a SteamController, a two-material rock with TurnBlack tied to a
 * particle-system object, and a RecordScreen, then steps all three through 320 frames of 1/32 s
 * while sliding the rock and reporting once per simulated second.
 */
using UnityEngine;

var recorder = new GameObject().AddComponent<RecordScreen>();
var steamRenderer = new GameObject().AddComponent<MeshRenderer>();
steamRenderer.sharedMaterials = [new Material()];
var steam = steamRenderer.gameObject.AddComponent<SteamController>();
var rock = new GameObject();
var rockRenderer = rock.AddComponent<MeshRenderer>();
rockRenderer.sharedMaterials = [new Material(), new Material()];
rock.AddComponent<MeshFilter>().mesh = new Mesh();
var fire = new GameObject();
fire.AddComponent<ParticleSystem>();
var burn = rock.AddComponent<TurnBlack>();
burn.newmat = new Material();
burn.ps = fire;

for (int frame = 1; frame <= 320; frame++)
{
    // t reaches 1 at frame 32 and 10 at frame 320, so the report below prints ten times, at t = 1
    // through 10.
    float t = frame / 32f;
    rock.transform.localPosition = new Vector3 { x = t, y = 2 - t };
    PlayerLoop.Frame(1 / 32f, recorder, steam, burn);
    if (frame % 32 == 0)
    {
        Console.WriteLine($"{t} s: steam {steamRenderer.material.floats["_ScriptTime"]}, rock {rockRenderer.sharedMaterials.Count(m => m == burn.newmat)} black, {rock.transform.children.Count} fire");
    }
}
