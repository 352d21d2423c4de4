/*
 * A trigger volume that pushes the ball with wind whose direction and strength are rolled by
 * ChangeDircetions. Start switches the object off except in mode 100, or in mode 2 from stage 50
 * on. While the object is active, OnTriggerStay applies the current force on every physics step
 * the ball spends inside. Until ChangeDircetions runs, Strength and Directions keep their
 * inspector values.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class WindScript : MonoBehaviour {

    /// <summary>
    /// Directions picks one of these four vectors, which is then scaled by Strength.
    /// </summary>
    public Vector3 DirWind0;
    public Vector3 DirWind1;
    public Vector3 DirWind2;
    public Vector3 DirWind3;
    
    public float Strength;

    public GameObject BallGO;

    public bool WindOnBool;
    
    bool IntervallBool;


    public int Directions;

    int GameMode;

    public float StrengthM;

    void Start ()
    {
        GameMode = ObscuredPrefs.GetInt("GameMode");

                if (GameMode != 100)
                {
                    if(GameMode != 2)
                    {
        
                        gameObject.SetActive(false);
                        
                    }
                    else
                    {

                        int Stage = ObscuredPrefs.GetInt("TargetScoreStage");
                        if(Stage <50)
                        {

                            gameObject.SetActive(false);
                            
                        }

                    }
                }

    }

    
    /// <summary>
    /// Only the ball is pushed, and only while WindOnBool is set. AddRelativeForce reads the vector
    /// in the ball rigidbody's local axes, so the push turns with the ball.
    /// </summary>
    void OnTriggerStay(Collider other)
    {

        if(other.gameObject == BallGO && WindOnBool == true)
        {

            if(Directions ==0)
            {
                other.attachedRigidbody.AddRelativeForce(DirWind0 * Strength);
            
            }

            if(Directions ==1)
            {
                other.attachedRigidbody.AddRelativeForce(DirWind1 * Strength);
            
            }

            if(Directions ==2)
            {
                other.attachedRigidbody.AddRelativeForce(DirWind2 * Strength);
            
            }
            if(Directions ==3)
            {
                other.attachedRigidbody.AddRelativeForce(DirWind3 * Strength);
            
            }
           
        
        }

    }

    /// <summary>
    /// Flips a coin for direction and rolls a strength in thousandths. Stages 50 to 69 use
    /// direction 0 or 1 with a strength of 0.1 to 0.45; every other stage uses direction 2 or 3
    /// with 0.2 to 0.8.
    /// </summary>
    public void ChangeDircetions()
    {

        
        int Stage = ObscuredPrefs.GetInt("TargetScoreStage");

        if(Stage >= 50 && Stage <70)
        {

           float RandomNumber = Random.Range(0f,1000f);

           if(RandomNumber < 500f)
                   {
                       Directions = 0;
                       float RandomX = Random.Range(100f,450f);
                       RandomX = RandomX / 1000;
                       Strength = RandomX;

                   }
           else
           {
                       Directions = 1;
                       float RandomX = Random.Range(100f,450f);
                       RandomX = RandomX / 1000;
                       Strength = RandomX;

           }

       }
       else
       {

               float RandomNumber = Random.Range(0f,1000f);

               if(RandomNumber < 500f)
                       {
                           Directions = 2;
                           float RandomX = Random.Range(200f,800f);
                           RandomX = RandomX / 1000;
                           Strength = RandomX;
                           
                       }
               else
               {
                           Directions = 3;
                           float RandomX = Random.Range(200f,800f);
                           RandomX = RandomX / 1000;
                           Strength = RandomX;
                           
               }

           }

          // Outside mode 100, WindBreaker divides the strength by 2.5 (0.5 becomes 0.2), and
          // StrongWindBreaker sets it to 0.
          if(GameMode !=100)
            {
               if(ObscuredPrefs.GetInt("WindBreaker") == 1)
               {
               Strength = Strength /2.5f;
               }

           // Modes 1, 3 and 4 reroll direction 2 or 3 with a strength from 0.2 × (1 + StrengthM)
           // to 0.45 × (1 + StrengthM), so StrengthM = 1 gives 0.4 to 0.9. The reroll replaces the
           // earlier division, so WindBreaker is applied again afterwards and the net effect is
           // one division.
           if(GameMode == 1 || GameMode == 3 || GameMode == 4)
           {

                   float RandomNumber = Random.Range(0f,1000f);
           
                   if(RandomNumber < 500f)
                           {
                               Directions = 2;
                               float RandomX = Random.Range(200 + (200 * StrengthM),450 + (450 * StrengthM));
                               RandomX = RandomX / 1000;
                               Strength = RandomX;
                               
                           }
                   else
                   {
                               Directions = 3;
                               float RandomX = Random.Range(200 + (200 * StrengthM),450 + (450 * StrengthM));
                               RandomX = RandomX / 1000;
                               Strength = RandomX;
                               
                   }

           if(ObscuredPrefs.GetInt("WindBreaker") == 1)
               {
               Strength = Strength /2.5f;
               }
               if(ObscuredPrefs.GetInt("StrongWindBreaker") == 1)
               {
               Strength = 0;
               }
   
           }

           // StrongWindBreaker overrides everything else and leaves no wind.
           if(ObscuredPrefs.GetInt("StrongWindBreaker") == 1)
               {
               Strength = 0;
               }
            }
             
            }
}
