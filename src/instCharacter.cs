/*
 * Picks which maze character model appears when the scene starts, based on which PlayerPrefs keys
 * exist. Start tests the keys in a fixed order, and the first key present wins. For that key it
 * sets a movement speed, copies it into the CameraRelativeControl, activates the chosen model and
 * destroys the other five. For the maze model, a second chain of keys then swaps body and limb
 * textures by country. The static isDevil flag lets any code read whether the devil model was
 * chosen.
 */
using UnityEngine;
using System;

[Serializable]
public class instCharacter : MonoBehaviour
{
    public CameraRelativeControl speedScript;
    public GameObject maze_character;
    public GameObject maze_character_moro;
    public GameObject maze_character_doogie;
    public GameObject maze_character_devil;
    public GameObject maze_character_african;
    public GameObject maze_character_mazecraft;
    public float character_speed;
    /// <summary>
    /// Static, so one value is shared by every instance and read without a reference. Start sets it
    /// true only in the Instantiate_Devil branch and false in the other five model branches. It is
    /// left untouched when no key matches.
    /// </summary>
    [NonSerialized] public static bool isDevil;
    public Texture tulowTexture_indo;
    public Texture tulowTexture_brazil;
    public Texture rekaTexture_brazil;
    public Texture tulowTexture_turkey;
    public Texture rekaTexture_turkey;
    public Texture tulowTexture_mexico;
    public Texture rekaLTexture_mexico;
    public Texture rekaPTexture_mexico;
    public Texture tulowTexture_russia;
    public Texture rekaTexture_russia;
    public Texture tulowTexture;
    public Texture rekaTexture;
    public GameObject maze_tulow;
    public GameObject maze_rekaP;
    public GameObject maze_rekaL;

    /// <summary>
    /// Only key presence is checked, never the stored value, so when several keys exist the earlier
    /// test in this chain decides. For example, with both Instantiate_Maze and Instantiate_Devil
    /// set, the maze model is used and isDevil stays false.
    /// </summary>
    public virtual void  Start (){
        //for make custom material from charcter_maze_tulow
        if (PlayerPrefs.HasKey("Instantiate_Maze")){
            isDevil = false;
            // Speeds per branch are 4.5 for maze and soldier, 5 for African, 5.5 for Mazecraft,
            // and 6 for Doogie and devil. Each is pushed to speedScript.speed so the controller
            // moves at the chosen model's rate.
            character_speed = 4.5f;
            speedScript.speed = character_speed;
        
            //set character_maze active
            maze_character.SetActive(true);
            // The five unused models are destroyed, not just deactivated, so only the chosen one
            // remains in the scene.
            UnityEngine.Object.Destroy(maze_character_moro);
            UnityEngine.Object.Destroy(maze_character_doogie);
            UnityEngine.Object.Destroy(maze_character_devil);
            UnityEngine.Object.Destroy(maze_character_mazecraft);
            UnityEngine.Object.Destroy(maze_character_african);
        
            // Country textures apply only to the maze model, and the first matching country key
            // wins. With no country key, the default tulow and reka textures are used. Reka
            // textures go to material slot 1, so both reka renderers need at least two materials.
            if (PlayerPrefs.HasKey("Instantiate_Brazil")){
                maze_tulow.renderer.material.mainTexture = tulowTexture_brazil;
                maze_rekaL.renderer.materials[1].mainTexture = rekaTexture_brazil;
                maze_rekaP.renderer.materials[1].mainTexture = rekaTexture_brazil;
            }
            else if (PlayerPrefs.HasKey("Instantiate_Turkey")){
                maze_tulow.renderer.material.mainTexture = tulowTexture_turkey;
                maze_rekaL.renderer.materials[1].mainTexture = rekaTexture_turkey;
                maze_rekaP.renderer.materials[1].mainTexture = rekaTexture_turkey;
            }
            else if (PlayerPrefs.HasKey("Instantiate_Mexico")){
                maze_tulow.renderer.material.mainTexture = tulowTexture_mexico;
                // Mexico is the only country giving maze_rekaL and maze_rekaP different textures.
                maze_rekaL.renderer.materials[1].mainTexture = rekaLTexture_mexico;
                maze_rekaP.renderer.materials[1].mainTexture = rekaPTexture_mexico;
            }
            else if (PlayerPrefs.HasKey("Instantiate_Russia")){
                maze_tulow.renderer.material.mainTexture = tulowTexture_russia;
                maze_rekaL.renderer.materials[1].mainTexture = rekaTexture_russia;
                maze_rekaP.renderer.materials[1].mainTexture = rekaTexture_russia;
            }
            else if (PlayerPrefs.HasKey("Instantiate_Indonesia")){
                // Indonesia changes only the tulow texture; both reka parts keep the default
                // rekaTexture.
                maze_tulow.renderer.material.mainTexture = tulowTexture_indo;
                maze_rekaL.renderer.materials[1].mainTexture = rekaTexture;
                maze_rekaP.renderer.materials[1].mainTexture = rekaTexture;
            }
            else{
                maze_tulow.renderer.material.mainTexture = tulowTexture;
                maze_rekaL.renderer.materials[1].mainTexture = rekaTexture;
                maze_rekaP.renderer.materials[1].mainTexture = rekaTexture;
            }
        }
        else if (PlayerPrefs.HasKey("Instantiate_Soldier")){
            isDevil = false;
            character_speed = 4.5f;
            speedScript.speed = character_speed;

            maze_character_moro.SetActive(true);
            UnityEngine.Object.Destroy(maze_character);
            UnityEngine.Object.Destroy(maze_character_doogie);
            UnityEngine.Object.Destroy(maze_character_devil);
            UnityEngine.Object.Destroy(maze_character_mazecraft);
            UnityEngine.Object.Destroy(maze_character_african);
        }
        else if (PlayerPrefs.HasKey("Instantiate_Doogie")){
            isDevil = false;
            character_speed = 6;
            speedScript.speed = character_speed;

            maze_character_doogie.SetActive(true);
            UnityEngine.Object.Destroy(maze_character);
            UnityEngine.Object.Destroy(maze_character_moro);
            UnityEngine.Object.Destroy(maze_character_devil);
            UnityEngine.Object.Destroy(maze_character_mazecraft);
            UnityEngine.Object.Destroy(maze_character_african);
        }
        else if (PlayerPrefs.HasKey("Instantiate_Devil")){
            isDevil = true;
            character_speed = 6;
            speedScript.speed = character_speed;

            maze_character_devil.SetActive(true);
            UnityEngine.Object.Destroy(maze_character);
            UnityEngine.Object.Destroy(maze_character_moro);
            UnityEngine.Object.Destroy(maze_character_doogie);
            UnityEngine.Object.Destroy(maze_character_mazecraft);
            UnityEngine.Object.Destroy(maze_character_african);
        }
        else if (PlayerPrefs.HasKey("Instantiate_Mazecraft")){
            isDevil = false;
            character_speed = 5.5f;
            speedScript.speed = character_speed;

            maze_character_mazecraft.SetActive(true);
            UnityEngine.Object.Destroy(maze_character);
            UnityEngine.Object.Destroy(maze_character_moro);
            UnityEngine.Object.Destroy(maze_character_doogie);
            UnityEngine.Object.Destroy(maze_character_devil);
            UnityEngine.Object.Destroy(maze_character_african);
        }
        else if (PlayerPrefs.HasKey("Instantiate_African")){
            isDevil = false;
            character_speed = 5;
            speedScript.speed = character_speed;

            maze_character_african.SetActive(true);
            UnityEngine.Object.Destroy(maze_character);
            UnityEngine.Object.Destroy(maze_character_moro);
            UnityEngine.Object.Destroy(maze_character_doogie);
            UnityEngine.Object.Destroy(maze_character_devil);
            UnityEngine.Object.Destroy(maze_character_mazecraft);
        }
        else{
            // With no recognised key, only the local speed field is set. speedScript.speed,
            // isDevil and the six models keep whatever state they had, and nothing is destroyed.
            character_speed = 4.5f;
        }
    }

    public virtual void  Main (){
    }
}
