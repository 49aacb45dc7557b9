/*
 * Sets up a 3D text label: it picks white or yellow, sets the opacity, and fills the text from
 * MenueMain strings chosen by a prefab name and one of six role flags. Awake gets the TextMesh and
 * may switch it to a fixed size and a dimmer opacity. Start builds the color, applies it to the
 * renderer's material, finds the CamShowRoomPack script on the main camera and loads the text
 * once. On frames where Globals.isShowRoomShowing is set and that camera script allows camera
 * movement, Update raises the opacity toward alpha and reapplies the color.
 */
using System;


[Serializable]
public class colorText : UnityEngine.MonoBehaviour
	{
/// <summary>
/// Target opacity from 0 to 1. Start applies it directly, or uses it as the ceiling of the fade-in
/// when useFadeIn is set. Awake overrides it to 0.6 for the normal font.
/// </summary>
public float alpha;
/// <summary>
/// When set, Start makes the label fully transparent and Update raises it toward alpha.
/// </summary>
public bool useFadeIn;
/// <summary>
/// Per-frame fade amount before Update scales it by 0.7. The default of 1e-07 adds 7e-08 to the
/// opacity on each qualifying frame.
/// </summary>
public float stepFadeIn;
/// <summary>
/// Makes Start use Color.yellow instead of white.
/// </summary>
public bool isYellow;
private UnityEngine.TextMesh tm;
/// <summary>
/// Working copy of the label color. Start and Update write it to the material as a whole, so any
/// change must be made here to survive the next Update.
/// </summary>
private UnityEngine.Color color;
/// <summary>
/// Set in Start from the main camera. Update reads its enableCamMove, so the main camera must carry
/// a CamShowRoomPack component.
/// </summary>
private CamShowRoomPack scrCamShowRoomPack;
/// <summary>
/// LoadPrefabData compares this with == against fifteen uppercase names, so the match is exact and
/// case-sensitive. Any other value leaves the TextMesh text as authored, except for lowercasing.
/// </summary>
public string sPrefabName;
/// <summary>
/// isTitle, isPrefabName, isFunktion and isF1 to isF3 choose the string a matched name gets. When
/// several are set, the first in the order isFunktion, isTitle, isPrefabName, isF1, isF2, isF3
/// wins.
/// </summary>
public bool isTitle;
public bool isPrefabName;
public bool isFunktion;
public bool isF1;
public bool isF2;
public bool isF3;
/// <summary>
/// When true, Awake sets fontSize 27 and alpha 0.6, and LoadPrefabData keeps the text's case. When
/// false, the text is lowercased.
/// </summary>
public bool useVerdanaFontNormal;
/// <summary>
/// Defaults for a fresh component: a fully opaque target and a very small fade step. Values
/// serialized on the scene object replace them after construction.
/// </summary>
public colorText()
{
this.alpha = 1;
this.stepFadeIn = 1e-07f;
}
public virtual void Awake ()
{
// Looked up by type name. Every other method writes to tm, so without a TextMesh on this object
// the later accesses throw a null reference exception.
this.tm = this.gameObject.GetComponent("TextMesh") as UnityEngine.TextMesh;
if(this.useVerdanaFontNormal)
	{
	// Awake runs before Start, so this 0.6 replaces any inspector alpha and becomes the opacity
	// that Start applies or fades toward.
	this.tm.fontSize = 27;
	this.alpha = 0.6f;
	}
}
public virtual void Start ()
{
// A new Color field is all zeros, so only red, green and blue are set here; alpha is decided
// below.
this.color.r = 1;
this.color.g = 1;
this.color.b = 1;
if(this.isYellow)
	{
	// Color.yellow carries its own alpha of 1, which the next line overwrites.
	this.color = UnityEngine.Color.yellow;
	}
this.color.a = this.alpha;
if(this.useFadeIn)
	{
	// The fade-in always starts from fully transparent, whatever alpha is.
	this.color.a = 0;
	}
// In Unity, reading renderer.material gives this renderer its own material instance, so the tint
// affects only this label.
this.tm.renderer.material.color = this.color;
this.scrCamShowRoomPack = UnityEngine.Camera.main.GetComponent("CamShowRoomPack") as CamShowRoomPack;
// The text is chosen once. Later changes to sPrefabName or the role flags show only if
// LoadPrefabData is called again.
this.LoadPrefabData();
}
public virtual void Update ()
{
// Outside the showroom nothing changes, so a fading label stays at its current opacity until both
// gates open.
if(!Globals.isShowRoomShowing)
	{
	return;
	}
if(!this.scrCamShowRoomPack.enableCamMove)
	{
	return;
	}
// Steps only while one more step of stepFadeIn × 0.7 stays at or below alpha, so the opacity never
// passes alpha and can stop just under it. Example: alpha 1 and stepFadeIn 0.1 give steps of 0.07.
// After 14 frames the opacity is 0.98; the next step would give 1.05, which exceeds 1, so it stays
// at 0.98.
if(!(this.color.a >= this.alpha) && !(this.color.a + (this.stepFadeIn * 0.7f) > this.alpha))
	{
	this.color.a = this.color.a + (this.stepFadeIn * 0.7f);
	}
// Reapplied on every frame that passes both gates, even when the fade is finished or unused, so
// any other tint on this material is overwritten here.
this.tm.renderer.material.color = this.color;
}
/// <summary>
/// Resolves the label text from sPrefabName first and the role flags second. For every matched
/// name, isFunktion gives MenueMain.sFunktion and isTitle gives MenueMain.sNeuesObjekt; the other
/// four flags give strings specific to that name. Example: sPrefabName "ROTOR" with both isF2 and
/// isF3 set takes the isF2 branch, so the text becomes MenueMain.s_SR_Rotor_F2, which is then
/// lowercased unless useVerdanaFontNormal is set.
/// </summary>
public virtual void LoadPrefabData ()
{
// Each name branch repeats the same six-step flag chain. A matched name with no flag set leaves
// the text as it was.
if(this.sPrefabName == "SPINDELMOTOR")
	{
	if(this.isFunktion)
		{
		this.tm.text = MenueMain.sFunktion;
		}
	else
		if(this.isTitle)
			{
			this.tm.text = MenueMain.sNeuesObjekt;
			}
		else
			if(this.isPrefabName)
				{
				this.tm.text = MenueMain.s_SR_Spindelmotor;
				}
			else
				if(this.isF1)
					{
					this.tm.text = MenueMain.s_SR_Spindelmotor_F1;
					}
				else
					if(this.isF2)
						{
						this.tm.text = MenueMain.s_SR_Spindelmotor_F2;
						}
					else
						if(this.isF3)
							{
							this.tm.text = MenueMain.s_SR_Spindelmotor_F3;
							}
	}
else
	if(this.sPrefabName == "SPRUNGBLECH")
		{
		if(this.isFunktion)
			{
			this.tm.text = MenueMain.sFunktion;
			}
		else
			if(this.isTitle)
				{
				this.tm.text = MenueMain.sNeuesObjekt;
				}
			else
				if(this.isPrefabName)
					{
					this.tm.text = MenueMain.s_SR_Sprungblech;
					}
				else
					if(this.isF1)
						{
						this.tm.text = MenueMain.s_SR_Sprungblech_F1;
						}
					else
						if(this.isF2)
							{
							this.tm.text = MenueMain.s_SR_Sprungblech_F2;
							}
						else
							if(this.isF3)
								{
								this.tm.text = MenueMain.s_SR_Sprungblech_F3;
								}
		}
	else
		if(this.sPrefabName == "SCHWUNGHAMMER")
			{
			if(this.isFunktion)
				{
				this.tm.text = MenueMain.sFunktion;
				}
			else
				if(this.isTitle)
					{
					this.tm.text = MenueMain.sNeuesObjekt;
					}
				else
					if(this.isPrefabName)
						{
						this.tm.text = MenueMain.s_SR_Schwunghammer;
						}
					else
						if(this.isF1)
							{
							this.tm.text = MenueMain.s_SR_Schwunghammer_F1;
							}
						else
							if(this.isF2)
								{
								this.tm.text = MenueMain.s_SR_Schwunghammer_F2;
								}
							else
								if(this.isF3)
									{
									this.tm.text = MenueMain.s_SR_Schwunghammer_F3;
									}
			}
		else
			if(this.sPrefabName == "SENDER")
				{
				if(this.isFunktion)
					{
					this.tm.text = MenueMain.sFunktion;
					}
				else
					if(this.isTitle)
						{
						this.tm.text = MenueMain.sNeuesObjekt;
						}
					else
						if(this.isPrefabName)
							{
							this.tm.text = MenueMain.s_SR_Sender;
							}
						else
							if(this.isF1)
								{
								this.tm.text = MenueMain.s_SR_Sender_F1;
								}
							else
								if(this.isF2)
									{
									this.tm.text = MenueMain.s_SR_Sender_F2;
									}
								else
									if(this.isF3)
										{
										this.tm.text = MenueMain.s_SR_Sender_F3;
										}
				}
			else
				if(this.sPrefabName == "SPINDELWIPPE")
					{
					if(this.isFunktion)
						{
						this.tm.text = MenueMain.sFunktion;
						}
					else
						if(this.isTitle)
							{
							this.tm.text = MenueMain.sNeuesObjekt;
							}
						else
							if(this.isPrefabName)
								{
								this.tm.text = MenueMain.s_SR_Spindelwippe;
								}
							else
								if(this.isF1)
									{
									this.tm.text = MenueMain.s_SR_Spindelwippe_F1;
									}
								else
									if(this.isF2)
										{
										this.tm.text = MenueMain.s_SR_Spindelwippe_F2;
										}
									else
										if(this.isF3)
											{
											this.tm.text = MenueMain.s_SR_Spindelwippe_F3;
											}
					}
				else
					if(this.sPrefabName == "VMOTOR")
						{
						if(this.isFunktion)
							{
							this.tm.text = MenueMain.sFunktion;
							}
						else
							if(this.isTitle)
								{
								this.tm.text = MenueMain.sNeuesObjekt;
								}
							else
								if(this.isPrefabName)
									{
									this.tm.text = MenueMain.s_SR_VMotor;
									}
								else
									if(this.isF1)
										{
										this.tm.text = MenueMain.s_SR_VMotor_F1;
										}
									else
										if(this.isF2)
											{
											this.tm.text = MenueMain.s_SR_VMotor_F2;
											}
										else
											if(this.isF3)
												{
												this.tm.text = MenueMain.s_SR_VMotor_F3;
												}
						}
					else
						if(this.sPrefabName == "TRANSPORTER")
							{
							if(this.isFunktion)
								{
								this.tm.text = MenueMain.sFunktion;
								}
							else
								if(this.isTitle)
									{
									this.tm.text = MenueMain.sNeuesObjekt;
									}
								else
									if(this.isPrefabName)
										{
										this.tm.text = MenueMain.s_SR_Transporter;
										}
									else
										if(this.isF1)
											{
											this.tm.text = MenueMain.s_SR_Transporter_F1;
											}
										else
											if(this.isF2)
												{
												this.tm.text = MenueMain.s_SR_Transporter_F2;
												}
											else
												if(this.isF3)
													{
													this.tm.text = MenueMain.s_SR_Transporter_F3;
													}
							}
						else
							if(this.sPrefabName == "DREHTELLER")
								{
								if(this.isFunktion)
									{
									this.tm.text = MenueMain.sFunktion;
									}
								else
									if(this.isTitle)
										{
										this.tm.text = MenueMain.sNeuesObjekt;
										}
									else
										if(this.isPrefabName)
											{
											this.tm.text = MenueMain.s_SR_Drehteller;
											}
										else
											if(this.isF1)
												{
												this.tm.text = MenueMain.s_SR_Drehteller_F1;
												}
											else
												if(this.isF2)
													{
													this.tm.text = MenueMain.s_SR_Drehteller_F2;
													}
												else
													if(this.isF3)
														{
														this.tm.text = MenueMain.s_SR_Drehteller_F3;
														}
								}
							else
								if(this.sPrefabName == "ROTOR")
									{
									if(this.isFunktion)
										{
										this.tm.text = MenueMain.sFunktion;
										}
									else
										if(this.isTitle)
											{
											this.tm.text = MenueMain.sNeuesObjekt;
											}
										else
											if(this.isPrefabName)
												{
												this.tm.text = MenueMain.s_SR_Rotor;
												}
											else
												if(this.isF1)
													{
													this.tm.text = MenueMain.s_SR_Rotor_F1;
													}
												else
													if(this.isF2)
														{
														this.tm.text = MenueMain.s_SR_Rotor_F2;
														}
													else
														if(this.isF3)
															{
															this.tm.text = MenueMain.s_SR_Rotor_F3;
															}
									}
								else
									if(this.sPrefabName == "GABELWAAGE")
										{
										if(this.isFunktion)
											{
											this.tm.text = MenueMain.sFunktion;
											}
										else
											if(this.isTitle)
												{
												this.tm.text = MenueMain.sNeuesObjekt;
												}
											else
												if(this.isPrefabName)
													{
													this.tm.text = MenueMain.s_SR_Gabelwaage;
													}
												else
													if(this.isF1)
														{
														this.tm.text = MenueMain.s_SR_Gabelwaage_F1;
														}
													else
														if(this.isF2)
															{
															this.tm.text = MenueMain.s_SR_Gabelwaage_F2;
															}
														else
															if(this.isF3)
																{
																this.tm.text = MenueMain.s_SR_Gabelwaage_F3;
																}
										}
									else
										if(this.sPrefabName == "GABELMOTOR")
											{
											if(this.isFunktion)
												{
												this.tm.text = MenueMain.sFunktion;
												}
											else
												if(this.isTitle)
													{
													this.tm.text = MenueMain.sNeuesObjekt;
													}
												else
													if(this.isPrefabName)
														{
														this.tm.text = MenueMain.s_SR_Gabelmotor;
														}
													else
														if(this.isF1)
															{
															this.tm.text = MenueMain.s_SR_Gabelmotor_F1;
															}
														else
															if(this.isF2)
																{
																this.tm.text = MenueMain.s_SR_Gabelmotor_F2;
																}
															else
																if(this.isF3)
																	{
																	this.tm.text = MenueMain.s_SR_Gabelmotor_F3;
																	}
											}
										else
											if(this.sPrefabName == "SCHIEBEBRUECKE")
												{
												if(this.isFunktion)
													{
													this.tm.text = MenueMain.sFunktion;
													}
												else
													if(this.isTitle)
														{
														this.tm.text = MenueMain.sNeuesObjekt;
														}
													else
														if(this.isPrefabName)
															{
															this.tm.text = MenueMain.s_SR_Schiebebruecke;
															}
														else
															if(this.isF1)
																{
																this.tm.text = MenueMain.s_SR_Schiebebruecke_F1;
																}
															else
																if(this.isF2)
																	{
																	this.tm.text = MenueMain.s_SR_Schiebebruecke_F2;
																	}
																else
																	if(this.isF3)
																		{
																		this.tm.text = MenueMain.s_SR_Schiebebruecke_F3;
																		}
												}
											else
												if(this.sPrefabName == "EXZENTER")
													{
													if(this.isFunktion)
														{
														this.tm.text = MenueMain.sFunktion;
														}
													else
														if(this.isTitle)
															{
															this.tm.text = MenueMain.sNeuesObjekt;
															}
														else
															if(this.isPrefabName)
																{
																this.tm.text = MenueMain.s_SR_Exzenter;
																}
															else
																if(this.isF1)
																	{
																	this.tm.text = MenueMain.s_SR_Exzenter_F1;
																	}
																else
																	if(this.isF2)
																		{
																		this.tm.text = MenueMain.s_SR_Exzenter_F2;
																		}
																	else
																		if(this.isF3)
																			{
																			this.tm.text = MenueMain.s_SR_Exzenter_F3;
																			}
													}
												else
													if(this.sPrefabName == "DREHBRUECKE")
														{
														if(this.isFunktion)
															{
															this.tm.text = MenueMain.sFunktion;
															}
														else
															if(this.isTitle)
																{
																this.tm.text = MenueMain.sNeuesObjekt;
																}
															else
																if(this.isPrefabName)
																	{
																	this.tm.text = MenueMain.s_SR_Drehbruecke;
																	}
																else
																	if(this.isF1)
																		{
																		this.tm.text = MenueMain.s_SR_Drehbruecke_F1;
																		}
																	else
																		if(this.isF2)
																			{
																			this.tm.text = MenueMain.s_SR_Drehbruecke_F2;
																			}
																		else
																			if(this.isF3)
																				{
																				this.tm.text = MenueMain.s_SR_Drehbruecke_F3;
																				}
														}
													else
														if(this.sPrefabName == "BARKE")
															{
															if(this.isFunktion)
																{
																this.tm.text = MenueMain.sFunktion;
																}
															else
																if(this.isTitle)
																	{
																	this.tm.text = MenueMain.sNeuesObjekt;
																	}
																else
																	if(this.isPrefabName)
																		{
																		this.tm.text = MenueMain.s_SR_Barke;
																		}
																	else
																		if(this.isF1)
																			{
																			this.tm.text = MenueMain.s_SR_Barke_F1;
																			}
																		else
																			if(this.isF2)
																				{
																				this.tm.text = MenueMain.s_SR_Barke_F2;
																				}
																			else
																				if(this.isF3)
																					{
																					this.tm.text = MenueMain.s_SR_Barke_F3;
																					}
																}
// Runs after the chain whether or not a branch matched, so authored text on an unmatched label is
// lowercased too. ToLower() uses the current culture's casing rules.
if(!this.useVerdanaFontNormal)
	{
	this.tm.text = this.tm.text.ToLower();
	}
}
	}
