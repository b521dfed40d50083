// The host's part of the first scene, as Unity does it: the SDK object, whose Awake starts the SDK,
// and a hint object with its Renderer, Collider and Tip1.
using UnityEngine;

new GameObject ("TJSDK").AddComponent<TJSDK> ();
GameObject hint = new GameObject ("Tip1");
hint.AddComponent<Renderer> ();
hint.AddComponent<Collider> ();
hint.AddComponent<Tip1> ();
