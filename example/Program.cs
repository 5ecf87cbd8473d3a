using UnityEngine;

// Does Unity's part: puts both helpers on one game object, as the first scene would, then sends each
// argument to it as a message.
var adObject = new GameObject();
adObject.AddComponent<AdManager>();
adObject.AddComponent<Adsmanager>();
foreach (var message in args)
{
    adObject.SendMessage(message);
}
