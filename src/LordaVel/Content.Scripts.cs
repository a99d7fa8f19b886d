/*
 * Registers the game's named action scripts on the shared Content object and holds a few helpers
 * of the same partial class. Each script is either a lambda that runs at once or a sequence
 * chained with the scripting library's overloaded minus and plus operators. Many lambdas check
 * InSkipMode: when it is set they jump straight to the end state, and otherwise they animate and
 * play sounds. Scripts that move characters call InteractionLock.Block(this) first and
 * Unblock(this) in the move's completion callback, so the lock lasts exactly as long as the walk.
 * Below the registrations are a keyed string store of Parasite entries, a language setting
 * persisted in PlayerPrefs, a lazily found Instance, and sound helpers that fall back to default
 * clips.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LordaVel.Scripting;

using Task = LordaVel.Scripting.Task;
using Run = LordaVel.Scripting.Run;
using Wait = LordaVel.Scripting.Seconds;


namespace LordaVel
{
	public partial class Content : MonoBehaviour, IParasiteHolder
	{

		/// <summary>
		/// Each AddActionScript pairs a name with a behaviour. Names passed to Execute or
		/// Run.Execute inside these scripts, such as "CutRope" inside ScissorsCutLeash, must match
		/// a registered name exactly.
		/// </summary>
		private void _RegisterScripts ()
		{

			AddActionScript("SerenaLookAround", () => {
				// The skin is taken as prefix_suffix and the prefix is everything before the first
				// underscore, so "ChBrown_Front" gives "ChBrown". If the skin has no underscore,
				// IndexOf returns -1 and Substring throws.
				var tmpSkin = Serena.Skin.Substring(0, Serena.Skin.IndexOf('_'));
				Serena.Skin = tmpSkin+"_Side";
				// The nested delays give side for 0.2 s, back for 0.5 s and side for 0.2 s, then
				// front, so a full look around takes 0.9 s.
				Delayed(0.2,()=>{
					Serena.Skin = tmpSkin+"_Back";
					Delayed(0.5,()=>{
						Serena.Skin = tmpSkin+"_Side";
						Delayed(0.2,()=>{
							Serena.Skin = tmpSkin+"_Front";
						});
					});
				});
			});

			AddActionScript("SerenaWhistle", () => {
				// In skip mode nothing happens, because the animation is the only effect.
				if(!InSkipMode)
				{
					Serena.Animation("Idle_Waiting");
				}
			});

			AddActionScript("AssignRandomClothesKikiMyra", () => {

				// Serena's clothes are compared, not changed, so she must already be dressed (see
				// DressSerena) for the reroll loops to mean anything.
				var clothGroups = new List<string>(new string[]{"Jacket","Shirt","Trousers","Shoes"});

				foreach(var group in clothGroups) {
					Kiki.SetRandomCloth(group, true);
					// Kiki is rerolled until her item differs from Serena's. This loop ends only
					// if the group offers at least two distinct items.
					while(Kiki.CurrentClothOnGroup(group) == Serena.CurrentClothOnGroup(group)) {
						Kiki.SetRandomCloth(group, true);
					}
					Myra.SetRandomCloth(group, true);
					var item = Myra.CurrentClothOnGroup(group);
					// Myra is rerolled until she differs from both Kiki and Serena, so each group
					// needs at least three distinct items for this loop to end.
					while( item == Kiki.CurrentClothOnGroup(group) || item == Serena.CurrentClothOnGroup(group))
					{
						Myra.SetRandomCloth(group, true);
						item = Myra.CurrentClothOnGroup(group);
					}
				}
			});

			AddActionScript("DressSerena", () => {

				// Each group gets a random pick with no comparison, so Serena may repeat her
				// previous outfit.
				var clothGroups = new List<string>(new string[]{"Jacket","Shirt","Trousers","Shoes"});

				foreach(var group in clothGroups) {
					Serena.SetRandomCloth(group, true);
				}
			});

			AddActionScript("RemoveJackets", () => {
				// Removing a jacket means setting the "Empty" item on the Jacket group, not
				// clearing the group.
				Serena.SetCloth("Jacket", "Empty", true);
				Myra.SetCloth("Jacket", "Empty", true);
				Kiki.SetCloth("Jacket", "Empty", true);
			});

			AddActionScript("BreakBulbGirlsRoom", () => {
				// PreventDefault is called before the sequence is awaited. The chain switches the
				// lamp on, plays the break sound, then flickers the bulb on, off, on and off with
				// gaps of 0.2, 0.1 and 0.2 s, ending dark.
				PreventDefault();
				Await(
					- SwitchLampMirror_GirlRoom.Do.switchOn
					- Run.Execute("BulbBreakSound")
					- BulbLampMirror_GirlRoom.Do.switchOn
					- Seconds.Wait(0.2)
					- BulbLampMirror_GirlRoom.Do.switchOff
					- Seconds.Wait(0.1)
					- BulbLampMirror_GirlRoom.Do.switchOn
					- Seconds.Wait(0.2)
					- BulbLampMirror_GirlRoom.Do.switchOff
				);
			});

            AddActionScript("PrintPaperApplicationCV", () => {
				// Outside skip mode the paper appears 3 s after the print sound starts. In skip
				// mode it is enabled at once, so both paths reach the same end state.
				if(!InSkipMode)
				{
                	Execute("PrintPaper");
    		        Delayed(3f, () => {
    		            PaperApplicationCV.Enable();
    		        });
				}
				else
				{
					PaperApplicationCV.Enable();
				}
            });

			AddActionScript("HideMobile", () => {
				Mobile.IsEnabled = false;
			});
			// The chain waits for the end of the current dialogue, shows the mobile dialogue, and
			// only then makes the mobile toggle visible.
			AddActionScript("PopupMobile", 
				- When.EndOfDialogue -
				MobileDialogue.DoShow -

				Run.Function(()=>{
					MobileToggle.visible = true;
				})				
			);

			AddActionScript("SerenaYawn", () => {
				// Only the animation depends on skip mode; the yawn sound plays in both modes.
				if(!InSkipMode)
					Serena.Animation("Idle_Stretching");
				Execute("GirlYawn");
			});

            // The monkey jumps, moves to the marked position after 0.2 s, and then screams with
            // its sound.
            AddActionScript("ScreamingMonkey", 
                            - Monkey.Do.startAnim("jump")
                            - Seconds.Wait(0.2)
		            - Move.To(Monkey, "MonkeyEnteredPosition").direct
					- Run.Execute("ScreamingMonkey_Sound")
		            - Monkey.Do.startAnim("scream")
            );

			AddActionScript("ChangeAppearance", () => {
				if (!InSkipMode)
				{	
					// If no DreamParticles object exists, nothing at all happens outside skip
					// mode, and the skin keeps its value.
					GameObject p = GameObject.Find("DreamParticles");
					if (p != null)
					{
						ParticleSystem particles = p.GetComponentInChildren<ParticleSystem>();
						// The particles are reparented onto the player entity and given a zero
						// local position, so they sit on the player and follow them.
						p.transform.parent = Instance.PlayerEntity.entity.transform;
						p.transform.localPosition = Vector3.zero;
						particles.Play();

						Execute("DreamParticles");

						// The skin swap waits for 85% of the particle duration, so a 2 s system
						// swaps at 1.7 s, just before the effect ends. Instance is checked again
						// because the callback runs later.
						Delayed(particles.main.duration * 0.85, () => {
							if (Instance != null)
							{
								string randSkin = string.Empty;
								var c = Instance.PlayerEntity.skinChanger;
								// randSkin starts empty and so never contains "_Front", which
								// forces at least one draw. Drawing repeats until the skin is a
								// front-facing skin other than the current one, so spineSkins must
								// hold at least one such skin. Random.Range excludes its int
								// maximum, so the index is always valid.
								while (!randSkin.Contains("_Front") || randSkin == c.currentSkin)
								{
									randSkin = c.spineSkins[UnityEngine.Random.Range(0, c.spineSkins.Count)];
								}
								c.currentSkin = randSkin;
							}
						});
					}
				}
				else
				{
					// Skip mode takes the same random front-skin choice without particles or
					// delay.
					if (Instance != null)
					{
						string randSkin = string.Empty;
						var c = Instance.PlayerEntity.skinChanger;
						while (!randSkin.Contains("_Front") || randSkin == c.currentSkin)
						{
							randSkin = c.spineSkins[UnityEngine.Random.Range(0, c.spineSkins.Count)];
						}
						c.currentSkin = randSkin;
					}
				}
			});


            AddActionScript("OpenGates", () => {
                // Any state other than "open", including an unset one, becomes "open". The gate
                // sound plays in both directions.
                if (Gate_DreamWorld.state == "open")
                {
                    Gate_DreamWorld.state = "closed";
                }
                else
                {
                    Gate_DreamWorld.state = "open";
                }

                Execute("OpenGate");
            });
            
            
            // The scissors are enabled, and after 1 s they slide to their entered position.
            AddActionScript("DreamScissorsEntry", 
                            - DreamScissors.Do.enable
			                - Seconds.Wait(1f) 
                            - Move.To(DreamScissors, "ScissorsEnteredPosition").direct
            );

            AddActionScript("CutRope", () => {
                // The cut point is a fixed world position, (-12, 2, 0). If no RopeMonkey object
                // exists, the script does nothing.
                GameObject ropeObject = GameObject.Find("RopeMonkey");
                if (ropeObject != null)
                {
                    Cord spiderRope = ropeObject.GetComponent<Cord>();
                    spiderRope.CutAt(new Vector3(-12, 2, 0));
                }
            });
            // snap leash and cut rope
            AddActionScript("ScissorsCutLeash", 
            - Block.Flow
			- Move.To(DreamScissors, "CutRopePosition").direct
            - Run.Execute("CutRope")
            - Run.Execute("SnapLeash")
            - (
            	(
			          - Seconds.Wait(1f) 
                      - Monkey.Do.startAnim("jump")
                      - Seconds.Wait(0.2)
                      - Monkey.DoMoveTo("MonkeyOnBedPosition").direct
            		)
            + (
            		- DreamScissors.DoMoveTo("ScissorsExitPosition").direct
            		- DreamScissors.Do.disable
            	  )
              )
            - UnBlock.Flow
			);

			// The random skin picker is stopped before the selection UI appears. The alarm plays
			// only outside skip mode.
			AddActionScript("CharacterSelection", () => {
                PickRandomSkin.Stop ();
				SkinSelectionUI.visible = true;
				if(!InSkipMode)
					Execute("AlarmClock");
			});
			AddActionScript("SkipCharacterSelection", () => {
				// Only Serena's real skin is changed here; the other characters get only icon
				// names, each set to a fixed front skin.
				Serena.entity.skinChanger.currentSkin = "ChBrown_Front";
				Serena.IconBaseName = "ChBrown_Front";
				Myra.IconBaseName = "ChBlack_Front";
				Kiki.IconBaseName = "ChBlond_Front";
				VeggieVendor.IconBaseName = "ChRed_Front";
            });

			// The animation names do not follow the script names: RabbitsHappy plays "eat" and
			// RabbitsInterested plays "happy".
			AddActionScript ("RabbitsHappy", () => {
				Rabbit1_PetShop.Animation ("eat");
				Rabbit2_PetShop.Animation ("eat");
			});
			AddActionScript ("RabbitsInterested", () => {
				Rabbit1_PetShop.Animation ("happy");
				Rabbit2_PetShop.Animation ("happy");
			});
			AddActionScript ("ParrotEating", () => {
				CageParrot.Animation ("happy");
			});
			AddActionScript ("ParrotIrritated", () => {
				CageParrot.Animation ("irritated");
			});

			AddActionScript ("SeaFishHappy", () => {
				
				// Happy fish walk at speed 3 and unhappy fish at speed 1, so these two scripts
				// undo each other's speed.
				Fish_PetShop_Seawater.Each ((ContentEntity f) => {
					f.Animation ("happy");
					f.movement.WalkSpeed = 3f;
				});
				
				// Only the happy script sets the thermometer; FishSeaUnhappy leaves its state as
				// it was.
				Thermometer_PetShop_Seawater.state = "good";


			});
			
			AddActionScript ("FishSeaUnhappy", () => {
				
				Fish_PetShop_Seawater.Each ((ContentEntity f) => {
					f.Animation ("sad");
					f.movement.WalkSpeed = 1f;
				});

			});


			AddActionScript ("SeaFishEating", () => {
				
				Vector3 foodPosition = Vector3.zero;

				bool found = false;
				// Every object name in the event is converted to a ContentEntity, and the position
				// of the last one that Is Fish_PetShop_Seawater wins. If none matches, found stays
				// false and no fish move.
				foreach (string item in ThisEvent.Objects)
				{
					ContentEntity entity = (ContentEntity)item;
					
					if (entity != null) Debug.Log(entity.name);
					if (entity != null && entity.Is ("Fish_PetShop_Seawater"))
					{
						foodPosition = entity.position;
								found = true;
					}
				}

				
				if (found)
				{
					Fish_PetShop_Seawater.Each ((ContentEntity f) => {
						// The backup action is captured before StopMovement, so it is the
						// behaviour the fish had before this interruption.
						System.Action backupAction = f.GetBackupAction();
						
						f.StopMovement ();
						
						// onUnitSphere gives an offset of length 1 in a random 3D direction,
						// including z, so the fish gather around the food rather than on one
						// point.
						var r = UnityEngine.Random.onUnitSphere;
						
						Debug.Log("Move to food");
						
						f.MoveTo (foodPosition + r, true, () => {
							
							Debug.Log("Resume old action");
							
							// Each fish resumes its earlier action 2 s after it reaches the food.
							Instance.Delayed (2f, backupAction);
							
						});
					});
				}
			});
	
			AddActionScript ("FreshFishHappy", () => {
				
				Fish_PetShop_Freshwater.Each ((ContentEntity f) => {
					f.Animation("happy");
					f.movement.WalkSpeed = 3f;
				});
				
				
			});
			
			AddActionScript ("FishFreshUnhappy", () => {
				
				Fish_PetShop_Freshwater.Each ((ContentEntity f) => {
					f.Animation("sad");
					f.movement.WalkSpeed = 1f;
				});
				
			});
			
			
			AddActionScript ("FreshFishEating", () => {

				Vector3 foodPosition = Vector3.zero;
				
				bool found = false;
				// The freshwater version follows the seawater one but does not log entity names.
				foreach (string item in ThisEvent.Objects)
				{
					ContentEntity entity = (ContentEntity)item;
					
					if (entity != null && entity.Is ("Fish_PetShop_Freshwater"))
					{
						foodPosition = entity.position;
						found = true;
					}
				}
				
				
				
				if (found)
				{
					Fish_PetShop_Freshwater.Each ((ContentEntity f) => {
						System.Action backupAction = f.GetBackupAction();
						
						f.StopMovement();
						
						// insideUnitCircle cast to Vector3 has z = 0 and a length of up to 1,
						// unlike the sea version's 3D offset of exactly 1.
						var r = (Vector3)UnityEngine.Random.insideUnitCircle;
						
						Debug.Log("Move to food");
						
						f.MoveTo (foodPosition + r, true, () => {
							
							Debug.Log("Resume old action");
							
							Instance.Delayed(2, backupAction);
							
						});
					});
				}
			});
			
			AddActionScript ("ChameleonHappy", () => {
				
				Chameleon_PetShop_Terrarium.Animation ("idle_happy");
			});
			
			AddActionScript ("ChameleonUnhappy", () => {
				
				Chameleon_PetShop_Terrarium.Animation ("idle_sad");
			});


			AddActionScript ("RotateRotor", () => {
			});


			AddActionScript ("FixRotor", () => {
				
				// The rotor is looked up by entity name, and its direction is set only if the
				// RotateIfOn component is present.
				RotateIfOn g = ContentEntity.ByName ["Rotor_PetShop_Waterpump"].entity.GetComponent<RotateIfOn>();
				if (g != null)
				{
					g.rotationMethod = RotateIfOn.RotationMethod.Clockwise;
				}
				
			});


		    AddActionScript("EnableMoneyApp", () => {
		        MoneyAppIcon.Show(false);
		    });


		    AddActionScript("WaltherLeaves", () => {
			    // Interaction stays blocked until Walther arrives at (-22, -9); he is then
			    // disabled.
			    InteractionLock.Block(this);
		        WaltherMueller.MoveTo(new Vector3(-22,-9), false, () => {
		            InteractionLock.Unblock(this);
		            WaltherMueller.IsEnabled = false;
		        });
		    });



            AddActionScript("MoveLutz", () => {
            	// stopMovement is cleared before the walk starts. On arrival Lutz's object is
            	// deactivated before his state is set to "smoking".
            	ExclusiveVisibility.stopMovement = false;
                InteractionLock.Block(this);
                LutzSteger.MoveTo(new Vector3(22,-14,0), true, () => {
                    InteractionLock.Unblock(this);

                    LutzSteger.gameObject.SetActive(false);

                    LutzSteger.state = "smoking";
                });
            });

            AddActionScript("AdjustMonkeyLayer", () => {
                // The sorting order controls how the monkey is drawn against the other sprites.
                Monkey.entity.movement.sortingOrder = 29;
            });


			AddActionScript("MonkeyTableEscape", () => {
				// In skip mode this script does nothing, so the chain stays enabled and the monkey
				// stays where it was.
				if(!InSkipMode)
				{
					ExclusiveVisibility.stopMovement = false;


	                InteractionLock.Block(this);

					//monkey jumps down
	                Monkey.Animation("jump");

	                Execute("ScreamingMonkey_Sound");

	                // The move starts 0.2 s after the jump animation starts.
	                Delayed(0.2, () => {

	                	//monkey moves to bush
	                	Monkey.MoveToGameObject("StartMonkeyBush", true, () => {

		                    // Order 27 is set only after the monkey reaches the bush.
		                    Monkey.entity.movement.sortingOrder = 27;

		                    Monkey.LookAt(Vector3.zero);

		                    InteractionLock.Unblock(this);
		                    Monkey.Animation("peek");

		                    //disable chain
		                    ChainMonkey_MallLeft.Disable();
	                	});

	                });
				}
			});

		    AddActionScript("TerrifiedMonkey", () => {
				if(!InSkipMode)
				{
					ExclusiveVisibility.stopMovement = false;


					InteractionLock.Block(this);
	                // Order 19 and the "Run" walk animation apply to both legs of the flight.
	                Monkey.entity.movement.sortingOrder = 19;
	                Monkey.movement.WalkAnimation = "Run";
	                Monkey.MoveTo(new Vector3(5, -6.5f), true, () => {
	                    Execute("ScreamingMonkey_Sound");
	                    Monkey.Animation("scream", () => {
	                        Monkey.MoveTo(new Vector3(25, -10.5f), true, () => {
	                            InteractionLock.Unblock(this);
	                            Monkey.gameObject.SetActive(false);
	                            // The walk animation is restored to "Walk" only after the monkey's
	                            // object has been deactivated.
	                            Monkey.movement.WalkAnimation = "Walk";
	                        });
	                    });
	                });
				}
		    });

            AddActionScript("SwitchMonkey", () => {
                // Monkey is swapped for MonkeyFree only when it is held; otherwise nothing
                // changes.
                if(Inventory.Contains(Monkey))
			    {
			        Inventory.Remove(Monkey);
			        Inventory.Add(MonkeyFree);
			    }
			});


			AddActionScript("TrackEndOfQuiz", () => {
				// The eight fail counts are joined with commas in question order, for example
				// "0,2,0,1,0,0,3,0".
				string quizStats = "" + Quiz.Fails1stQuestion + "," + Quiz.Fails2ndQuestion + "," + Quiz.Fails3rdQuestion + "," + Quiz.Fails4thQuestion + "," + Quiz.Fails5thQuestion + "," + Quiz.Fails6thQuestion + "," + Quiz.Fails7thQuestion + "," + Quiz.Fails8thQuestion;

				TrackingUtil.TrackString ("QStats", "v", quizStats);
			});
	

			// After the flow block and fade-out, the plus group removes the listed items, adds
			// RingSpannerTen, swaps the monkey, changes room access for Kiki, Myra and the monkey,
			// and sets Vacation_Started. Landscape is then entered without an event and without
			// waiting.
			AddActionScript("GoToIsland", 
			                Block.Flow
			                - Fade.Out
			                - 
			                (
				                 + Inventory.Do.remove(
				                                       Banana,
				                                       BirdFake,
				                                       BroomCleaning,
				                                       CatToy,
				                                       ChickenRubber,
				                                       CoffeeBeans,
				                                       FoodFish,
				                                       FoodParrot,
				                                       FoodRabbit,
				                                       IceCream,
				                                       IDCard,
				                                       Knife,
				                                       LeashRed,
				                                       Necklace,
				                                       NecklaceShell,
				                                       PackageCigarettes,
				                                       Parrot,
				                                       PipePlastic,
						RingSpannerEight,
						Scissors,
						Shell,
						ScrewDriver_Cross,
						ScrewDriver_Slit
				                       )
			                     .add(RingSpannerTen)
			                     .replace(Monkey, MonkeyFree)
			                 + Kiki.Do
					.allowRooms(Landscape)
					.denyRooms(MallRight)
				         + Myra.Do
						.allowRooms(Landscape)
						.denyRooms(MallLeft)
						 + Monkey.Do
						.allowRooms(HouseOutdoors)
						.animBoolTrue("Island")
						.disable
			                 + Vacation_Started.Do.setTrue
			                )
			                - Landscape.Enter.noEvent.dontWait
			               );
			
			AddActionScript("WearWorker", () => {
				// StackCloths runs before the jacket and trousers are emptied and the Worker item
				// is set, so it sees the outfit Serena wore before.
				Serena.StackCloths ();
				Serena.SetCloth("Jacket", "Empty", true);
				Serena.SetCloth("Trousers", "Empty", true);
				Serena.SetCloth("Worker", "Worker", true);
			});
			
			// The wing loop starts before the parrot flies in and stops only after it has left.
			// The monkey's move uses dontWait, so the parrot's exit does not wait for it.
			AddActionScript("ParrotScaresMonkey", 
			                - Block.All
			                
			                - Serena.DoMoveTo(SignRouteBanana_OutdoorStore)
			                - Serena.Do.lookAt(Window_OutdoorStore)
			                - Serena.DoGrab(Parrot)
			                - Parrot.Do.enable
			    			- Run.Loop("ParrotWings")
			                - Move.To(Parrot, "ParrotPosition").direct
			    			- Run.Execute("ParrotScreech")
			    			
			                - 
			                (
				                 - Parrot.Do
						.anim("scare")
				                 + 
				                 (
					                  - Monkey.Do.startAnim("jump")
				                      - Run.Execute("ScreamingMonkey_Sound")
					                  - Seconds.Wait(0.2)
					                  - Move.To(Monkey, "StartSittingMonkey").direct
						.dontWait
				                 )
							)
			    
				            - Move.To(Parrot, "ParrotExitPosition").direct
			                - Parrot.Do.disable
			    			- Stop.Loop("ParrotWings")
			                - UnBlock.All
			                );

			AddActionScript("MonkeyEats", () => {
				if(!InSkipMode)
				{
					ExclusiveVisibility.stopMovement = false;

					InteractionLock.Block(this);
					Monkey.Animation("jump");

					// As in the other monkey scripts, the move starts 0.2 s after the jump, and
					// the lock is released on arrival.
					Delayed(0.2, () => {

						Monkey.MoveTo(new Vector3(15.3f,-2.6f), true, () => {
							InteractionLock.Unblock(this);
						});
					});
				}
			});


			AddActionScript("TravelAgentLeave", () => {
				// The boat's move is started with no completion callback, so nothing happens when
				// it arrives.
				Execute("BoatLeaving");
				TravelBoat_Landscape.MoveToGameObject("FarFarAway", true);
			});


			// The flood animation gets 1.5 s before the boat is set floating and moves out, with
			// both steps grouped.
			AddActionScript("WaterFlow",
			                - Block.All
			                - EnterRoom.Parent
			                - Run.Execute("OpenDam")
			                - GateHydro_HydroDam.Do.state("open")
			                - Run.Loop("RiverFlow")
			                - River_HydroDam.Do.startAnim("Flood")
			                - Seconds.Wait(1.5f)
			                - (
				                + Boat_HydroDam.Do.state("floating")
				                + Move.To(Boat_HydroDam, "BoatExitPosition").direct
			                  )
			                - UnBlock.All
			               );



			AddActionScript("MoveMyraAroundBoat", () => {
				ExclusiveVisibility.stopMovement = false;

				InteractionLock.Block (this);

				// Interaction is blocked until Myra is behind the boat.
				Myra.MoveToGameObject ("BehindBoat", true, () => {
				
					InteractionLock.Unblock (this);
				});
			});


			AddActionScript("MyraFlee", () => {
				ExclusiveVisibility.stopMovement = false;

				Execute ("SwarmBees");

				InteractionLock.Block (this);

				// All three run, but only Myra's arrival callback releases the lock and resets
				// running. Kiki and Serena's moves have no callbacks and may still be under way at
				// that point.
				Myra.running = true;
				Kiki.running = true;
				Serena.running = true;

				Kiki.MoveToGameObject ("StartMyra", false);
				Serena.MoveToGameObject ("MotorHydro", false);

				Myra.MoveToGameObject ("OffScreen", true, () => {

					InteractionLock.Unblock (this);

					Myra.running = false;
					Kiki.running = false;
					Serena.running = false;
					
					// Kiki and Serena face each other once Myra is off screen.
					Kiki.LookAt(Serena);
					Serena.LookAt(Kiki);
				});
			});

			AddActionScript("KikiLeaves", () => {
				ExclusiveVisibility.stopMovement = false;


				InteractionLock.Block (this);
				
				Kiki.running = true;
				
				Kiki.MoveToGameObject ("OffScreen", true, () => {
					
					InteractionLock.Unblock (this);
					
					Kiki.running = false;
				});
			});



			AddActionScript("PlaceKikiInBoat", () => {
                // The boat is disabled before Kiki is teleported to the TheSea object.
                Boat_HydroDam.Disable();
				Debug.Log("PLACING KIKI IN BOAT");
				Kiki.TeleportToGameObject ("TheSea");
			});


			AddActionScript("MonkeyRunAway", () => {
				ExclusiveVisibility.stopMovement = false;
				InteractionLock.Block (this);

				// Running is reset and the lock released only when the monkey reaches
				// DeepInTheJungle.
				Monkey.running = true;

				Monkey.MoveToGameObject ("DeepInTheJungle", true, () => {
					InteractionLock.Unblock (this);
					Monkey.running = false;
				});
			});


			AddActionScript("GlobalLightOff", () => {
				globalLight.SetStatus(false);
			});


			// Serena walks off, enters the tower without an event, loses her shadow, gets a
			// skeleton z spacing of 0.1 and starts climbing before moving to the blade. Only
			// interaction is blocked meanwhile.
			AddActionScript("DescendWEA",
			                Block.Interaction
			            - Move.To(Serena, "WalkOff").direct
			            - WEATower.Enter.noEvent
			            - Serena.Do.hideShadow.skeletonZSpacing(0.1f).startAnim("Climbing")
			            - Move.To(Serena, "AtTheBlade").direct
			            - UnBlock.Interaction
			               );

			// Serena's climbing is reversed after she enters Landscape: the climbing flag is
			// cleared, her shadow returns, and the z spacing goes back to 0.
			AddActionScript("LeaveTower",
			            - Block.All
			            - EnterRoom.Parent
			            - Serena.DoMoveTo("AtTheBottom")
			            - Landscape.Enter.awaitFadeOut
			            - Serena.Do
					.animBoolFalse("Climbing")
			            	.showShadow.skeletonZSpacing(0)
			               );

			AddActionScript("DisplayJobInfo", () => {
				// The empty marker file in persistent data exists to be found later.
				System.IO.File.Create(System.IO.Path.Combine(Application.persistentDataPath, "ShowGameOn")).Close();

				// Once the fade ends, the current room and the Content object are destroyed before
				// the Credits scene loads.
				ScreenFader.FadeOut(() => {
					Destroy(Instance.CurrentRoom.gameObject);
					Destroy(Instance.gameObject);
					UnityEngine.SceneManagement.SceneManager.LoadScene("Credits");
				});
			});




        }


		public void TrackSkillValues()
		{
			// The five skill values are joined with commas in a fixed order, for example
			// "3,1,4,2,5".
			string skillStats = "" + SkillSet.BuildAndRepair + "," + SkillSet.ExcitedAboutTechnology + "," + SkillSet.FunWithTechStuff + "," + SkillSet.GoodExplainer + "," + SkillSet.TechnicalKnowledge;
			TrackingUtil.TrackString ("SkillSet", "v", skillStats);
		}


		/// <summary>
		/// A linear search returns the first entry whose Key matches. If none matches, a new entry
		/// is appended, so any lookup through this method adds missing keys.
		/// </summary>
		public Parasite GetOrAddParasite(string key)
		{
			foreach (Parasite parasite in _Parasites)
			{
				if (parasite.Key == key) return parasite;
			}
		
			Parasite newParasite = new Parasite();
			newParasite.Key = key;
			_Parasites.Add(newParasite);
			return newParasite;
		}

		public bool HasParasite(string key)
		{
			foreach (Parasite parasite in _Parasites)
			{
				if (parasite.Key == key) return true;
			}
			return false;
		}


		/// <summary>
		/// The value is stored as given; a key set twice keeps one entry with the last value.
		/// </summary>
		public void SetString(string key, string value)
		{
			Parasite parasite = GetOrAddParasite(key);
			parasite.Value = value;
		}


		public void SetFloat(string key, float value)
		{
			Parasite parasite = GetOrAddParasite(key);
			// ToString with no argument uses the current culture, as does float.TryParse in
			// GetFloat, so values round-trip while the culture stays the same.
			parasite.Value = value.ToString ();
		}
		
		public string GetString(string key)
		{
			// HasParasite is checked first so that reading a missing key returns empty without
			// creating an entry.
			if (!HasParasite (key)) {
				return string.Empty;
			}
			return GetOrAddParasite(key).Value;
		}

		public float GetFloat(string key)
		{
			if (!HasParasite (key)) {
				// Missing keys and unparsable values both give 0, so a stored 0 cannot be told
				// apart from an absent key.
				return 0;
			}

			Parasite parasite = GetOrAddParasite (key);
			float valueAsFloat = 0f;
			if (!float.TryParse (parasite.Value, out valueAsFloat)) {
				return 0;
			}
			return valueAsFloat;
		}



		/// <summary>
		/// Raised only when the language actually changes to a new non-empty value.
		/// </summary>
		public static event Action LanguageChanged;

		public static string currentLanguage
		{
			get
			{
				if(string.IsNullOrEmpty(_currentLanguage))
				{
					// The first read loads the language from PlayerPrefs, falling back to "DE". An
					// empty cached value is reloaded on each read.
					_currentLanguage = PlayerPrefs.GetString("Language", "DE");
				}

				return _currentLanguage;
			}

			set
			{

				// Null or empty values are ignored, and setting the current value again does
				// nothing. Spoken lines are reloaded before the event fires, so handlers see the
				// new language.
				if (!string.IsNullOrEmpty(value))
				{
					if (string.IsNullOrEmpty(_currentLanguage) || _currentLanguage != value)
					{
						_currentLanguage = value;
						PlayerPrefs.SetString("Language", _currentLanguage);
						SpokenLine.Load();

						if (LanguageChanged != null) LanguageChanged();
					}
				}
			}
		}

		/// <summary>
		/// The setter mirrors the value into Input.multiTouchEnabled; the getter returns the stored
		/// field, not Unity's current setting.
		/// </summary>
		public bool useMultitouch {
			get {
				return _useMultitouch;
			}

			set {
				_useMultitouch = value;
				Input.multiTouchEnabled = _useMultitouch;
			}
		}


		public void Skip()
		{
			// Skip mode is only switched on here; this class never turns it off.
			InSkipMode = true;
		}
		
		public static Content Instance
		{
			get
			{
				// The result is cached. A destroyed Content compares equal to null in Unity, which
				// makes the getter search the scene again.
				if (_Instance == null)
				{
					_Instance = GameObject.FindObjectOfType<Content>();
				}
				return _Instance;
			}
		}

		public void PlayNavMeshClickSound(AudioClip overrideSound = null)
		{
			// An override clip takes precedence over the default, and nothing plays if both are
			// null. Navigation clicks go to the "UI" channel, while the snap, unsnap and switch
			// sounds go to "ObjectSounds".
			AudioClip clipToUse = overrideSound != null ? overrideSound : NavMeshClickSound;
			if (clipToUse != null) PlaySound(clipToUse, "UI");
		}

		public void PlaySnapSound(AudioClip overrideSound = null)
		{
			AudioClip clipToUse = overrideSound != null ? overrideSound : SnapSound;
			if (clipToUse != null) PlaySound(clipToUse, "ObjectSounds");
		}

		public void PlayUnSnapSound(AudioClip overrideSound = null)
		{
			AudioClip clipToUse = overrideSound != null ? overrideSound : UnSnapSound;
			if (clipToUse != null) PlaySound(clipToUse, "ObjectSounds");
		}

		public void PlaySwitchOnSound(AudioClip overrideSound = null)
		{
			AudioClip clipToUse = overrideSound != null ? overrideSound : SwitchOnSound;
			if (clipToUse != null) PlaySound(clipToUse, "ObjectSounds");
		}

	}


	
}
