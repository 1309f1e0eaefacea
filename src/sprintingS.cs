/*
 * Sets the player's speed and crouch height each frame from the shift and ctrl keys. Speed starts
 * at walkSpeed, becomes runSpeed with shift while grounded, and becomes crchSpeed with ctrl; ctrl
 * wins because it is checked last. The result goes to the CharacterMotor, and the controller
 * height eases toward its target. Crouching shrinks the enemy AIs' lookAtDistance and attackRange
 * and disables jumping; releasing ctrl restores them. Sprinting starts DrainStamina, which lowers
 * playerStamina until drainStam is cleared.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class sprintingS : MonoBehaviour
{
    private CharacterMotor chMotor;
    private CharacterController ch;
    private Transform tr;
    /// <summary>
    /// Standing controller height from Start; crouching targets half of it.
    /// </summary>
    private float height;
    public float walkSpeed = 4.5f;
    public float crchSpeed = 2.5f;
    public float runSpeed = 6F;
    public float minThreashold = 0.2f;
    public float playerStamina = 100;
    public bool drainStam = false;
    /// <summary>
    /// Seconds between 0.1 stamina decrements: at 0.5, sprinting drains 0.2 per second.
    /// </summary>
    public float delayUntilDrain = 0.5f;
    public AudioSource sprintBreath;
    public GameObject crIcon;
    
    void Start()
    {
        chMotor = (CharacterMotor)GetComponent(typeof(CharacterMotor));
        tr = transform;
        ch = (CharacterController)GetComponent(typeof(CharacterController));
        height = ch.height;
    }
    
    void Update()
    {
        // Sprint and crouch actions
        float move = walkSpeed;
        // In level2 below y 2, the base speed is crchSpeed + 0.5 (3.0 with defaults), and
        // sprinting there keeps that speed.
        if(transform.position.y <= 2 && Application.loadedLevelName == "level2")
        {
            move = crchSpeed + 0.5f;
        }
        float newHeight = height;
        // Either shift key sprints, and only while the player is grounded.
        if (ch.isGrounded && (Input.GetKey("left shift") || Input.GetKey("right shift")))
        {
            if(transform.position.y <= 2 && Application.loadedLevelName == "level2")
                move = crchSpeed + 0.5f;
            else
                move = runSpeed;
            GameObject.Find("Player").audio.pitch = 1;
            // Starts the drain coroutine unless one is running. It loops until drainStam goes false.
            if (!drainStam)
                StartCoroutine(DrainStamina());
        }
        // Holding ctrl with shift still sets crchSpeed and a half-height target, though stamina
        // keeps draining.
        if ((Input.GetKey("left ctrl")|Input.GetKey("right ctrl")))
        {
            newHeight = 0.5F * height;
            move = crchSpeed;
            GameObject.Find("Player").audio.volume = 0.2F;
            GameObject.Find("Player").audio.pitch = 0.5F;
            
            // Neutralize aggro
            if(Player.enemy1)
            {
                AISimple aiScript = (AISimple)GameObject.Find("Cube Enemy").GetComponent(typeof(AISimple));
                aiScript.lookAtDistance = 5; aiScript.attackRange = 3.5f;
            }
            if(Player.enemy2)
            {
                AI2Simple aiScript2 = (AI2Simple)GameObject.Find("Cube Enemy2").GetComponent(typeof(AI2Simple));
                aiScript2.lookAtDistance = 5; aiScript2.attackRange = 3.5f;
            }
            AI3Simple aiScript3 = (AI3Simple)GameObject.Find("Cube Enemy3").GetComponent(typeof(AI3Simple));
            aiScript3.lookAtDistance = 5; aiScript3.attackRange = 3.5f;

            AI4Simple aiScript4 = (AI4Simple)GameObject.Find("Cube Enemy4").GetComponent(typeof(AI4Simple));
            aiScript4.lookAtDistance = 5; aiScript4.attackRange = 3.5f;

            AI5Simple aiScript5 = (AI5Simple)GameObject.Find("Cube Enemy5").GetComponent(typeof(AI5Simple));
            aiScript5.lookAtDistance = 5; aiScript5.attackRange = 3.5f;
            
            CharacterMotor playerMotor = (CharacterMotor)GameObject.Find("Player").GetComponent(typeof(CharacterMotor));
            playerMotor.jumping.enabled = false;
        }
        
        // Set speed to what we determined above
        chMotor.movement.maxForwardSpeed = move;
        
        // Make the character crouch
        float oldHeight = ch.height;
        // Closes 5 * deltaTime of the gap per frame: about 8% at 60 fps, so height eases over many
        // frames.
        ch.height = Mathf.Lerp(ch.height, newHeight, 5 * Time.deltaTime);
        // Moves y by half the height change: shrinking by 0.2 lowers the transform by 0.1.
        float yPos = (tr.position.y + (ch.height-oldHeight)/2);
        Vector3 pos = tr.position;
        pos.y = yPos;
        tr.position = pos;
        
        // Do sprint FX
        // torch animation
        if(Input.GetKey("w") && (Input.GetKey("left shift")) && Player.item == 1)
        {
            GameObject.Find("Torch").animation.Play("torch-run");
            GameObject.Find("Player").audio.pitch = 1;
        }
        // Releasing w or either shift key resets pitch and breath.
        if(Input.GetKeyUp("w") || Input.GetKeyUp("left shift") || Input.GetKeyUp("right shift"))
        {
            GameObject.Find("Player").audio.pitch = 0.75F;
            drainStam = false;
            sprintBreath.Stop();
            GameObject.Find("Torch").animation.Stop("torch-run");
        }
        // Fires only on the release frame and restores volume 0.5, pitch 0.75, AI ranges 8 and
        // 6.5, and jumping.
        if (Input.GetKeyUp("left ctrl")|Input.GetKeyUp("right ctrl"))
        {
            GameObject.Find("Player").audio.volume = 0.5F;
            GameObject.Find("Player").audio.pitch = 0.75F;
            
            // Remove crouch "neutralization"
            if(Player.enemy1)
            {
                AISimple aiScript = (AISimple)GameObject.Find("Cube Enemy").GetComponent(typeof(AISimple));
                aiScript.lookAtDistance = 8; aiScript.attackRange = 6.5f;
            }
            if(Player.enemy2)
            {
                AI2Simple aiScript2 = (AI2Simple)GameObject.Find("Cube Enemy2").GetComponent(typeof(AI2Simple));
                aiScript2.lookAtDistance = 8; aiScript2.attackRange = 6.5f;
            }
            AI3Simple aiScript3 = (AI3Simple)GameObject.Find("Cube Enemy3").GetComponent(typeof(AI3Simple));
            aiScript3.lookAtDistance = 8; aiScript3.attackRange = 6.5f;
            
            AI4Simple aiScript4 = (AI4Simple)GameObject.Find("Cube Enemy4").GetComponent(typeof(AI4Simple));
            aiScript4.lookAtDistance = 8; aiScript4.attackRange = 6.5f;
            
            AI5Simple aiScript5 = (AI5Simple)GameObject.Find("Cube Enemy5").GetComponent(typeof(AI5Simple));
            aiScript5.lookAtDistance = 8; aiScript5.attackRange = 6.5f;
            
            CharacterMotor playerMotor = (CharacterMotor)GameObject.Find("Player").GetComponent(typeof(CharacterMotor));
            playerMotor.jumping.enabled = true;
        }
    }

    public IEnumerator DrainStamina()
    {
        // Set before the first yield, so Update's check stops a second coroutine from starting
        // while this one runs.
        drainStam = true;
        while(drainStam)
        {
            playerStamina -=0.1f;
            yield return new WaitForSeconds(delayUntilDrain);
        }
    }
    
    /// <summary>
    /// The icon shows while ctrl is held and hides on the release frame.
    /// </summary>
    void OnGUI()
    {
        if(Input.GetKey("left ctrl")|Input.GetKey("right ctrl"))
            crIcon.SetActive(true);
        if (Input.GetKeyUp("left ctrl")|Input.GetKeyUp("right ctrl"))
            crIcon.SetActive(false);
    }
}
