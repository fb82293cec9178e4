/*
 * Plays game sound effects from a list of audio sources that each Play method indexes by fixed
 * position, so the list order set in the inspector decides which clip each method plays, and the
 * list needs at least eight entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoundManager : MonoBehaviour {
    public List<AudioSource> gameSFX;  

    private void Start() {
        for(int x = 0 ; x < gameSFX.Count ; x++) {
            AudioSource instance = gameSFX[x].GetComponent<AudioSource>();
        }
    }

    private void Update() {
        // Pressing F1 flips mute on each source independently, so sources already muted
        // differently stay out of step.
        if (Input.GetKeyDown(KeyCode.F1)) {
            for(int x = 0 ; x < gameSFX.Count ; x++) {
                gameSFX[x].mute = !gameSFX[x].mute;
            }
        }
    }

    public void PlayAttack() {
        gameSFX[0].Play();
    }

    public void PlayPotion() {
        gameSFX[1].Play();
    }

    public void PlayUpgrade() {
        gameSFX[2].Play();
    }

    public void PlayMonsterDeath() {
        gameSFX[3].Play();
    }

    public void PlayGameOver() {
        gameSFX[4].Play();
    }

    public void PlayClick() {
        gameSFX[5].Play();
    }

    public void PlayClick2() {
        gameSFX[6].Play();
    }

    public void PlayError() {
        gameSFX[7].Play();
    }

    public void StopAllMusic() {
        for(int x = 0 ; x < gameSFX.Count ; x++) {
            gameSFX[x].Stop();
        }
    }
}
