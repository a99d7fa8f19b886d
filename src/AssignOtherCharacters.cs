/*
 * On Start, wires each child button so a click makes that button's GameObject name the player's
 * skin and hands every other skin to the listed characters in order. It then hides the nearest
 * enclosing interface element and, when LoadSceneWhenDone is not empty, fades to black and loads
 * that scene.
 */
using LordaVel;
using UnityEngine;
using UnityEngine.UI;

public class AssignOtherCharacters : MonoBehaviour
{
    public string[] characterNames;
    public string[] characterSkins;
    public string LoadSceneWhenDone = "GirlRoom";

    void Start(){
        Button[] buttons = GetComponentsInChildren<Button>();
        foreach(Button b in buttons){
            // The name is copied into a local so each listener keeps its own button's name.
            string buttonName = b.gameObject.name;
            b.onClick.AddListener(() => {
                AssignSkins(buttonName);
                GetComponentInParent<IInterfaceElement>().visible = false;

                if(!string.IsNullOrEmpty(LoadSceneWhenDone)){
                    ScreenFader.Black();
                    Content.Instance.LoadScene(LoadSceneWhenDone);
                }

            });
        }
    }

    /// <summary>
    /// The chosen skin goes to the player entity, and to its skin changer when present. Each other
    /// skin goes to the next unused name, because i only advances on assignment, and skins beyond
    /// the name count are skipped. Example: skins [A, B, C], names [x, y], chosen B gives A to x, B
    /// to the player, C to y.
    /// </summary>
    void AssignSkins(string characterSkin){
        int i = 0;
        foreach(string s in characterSkins){
            if(s != characterSkin){
                if(i < characterNames.Length){
                    Debug.Log("Assigned " + s + " to " + ContentEntity.ByName[characterNames[i]]);
                    ContentEntity.ByName[characterNames[i]].IconBaseName = s;
                    i++;
                }
            }else{
                if(Content.Instance.PlayerEntity.skinChanger != null){
                    Content.Instance.PlayerEntity.skinChanger.currentSkin = characterSkin;
                }
                Content.Instance.PlayerEntity.IconBaseName = characterSkin;
            }
        }
    }
}
