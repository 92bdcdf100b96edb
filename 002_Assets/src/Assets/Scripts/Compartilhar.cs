/*
 * Share-button handler that reports full achievement progress when the player is signed in, then
 * opens either a share link or the plain page.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

public class Compartilhar : MonoBehaviour {

    
    public static bool recompensaDiaria;

	public void compartilharPagina(){

        if(Social.localUser.authenticated){
             Social.ReportProgress("ACHIEVEMENT_ID", 100.0, (bool sucesso) => {
                       });
        }
        // The static daily flag allows one share-link opening, picked at random between two links.
        // It is then cleared, so later presses open the page instead.
        if(recompensaDiaria == true){
          int num = UnityEngine.Random.Range(0, 2); //se for 0 ele cai no facebook
          if(num == 0){
       		 Application.OpenURL ("https://www.facebook.com/sharer.php?u=https://www.facebook.com/examplegamepage/");
            }else{
            Application.OpenURL ("https://www.facebook.com/sharer.php?u=http://www.game.example");
            }
        recompensaDiaria = false;       
        }else{
             Application.OpenURL ("https://www.facebook.com/examplegamepage/");
        }
		}
}
