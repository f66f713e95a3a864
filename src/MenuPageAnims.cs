/*
 * Menu intro followed by idle animation loops. MoveFrom and ScaleFrom start each object at the
 * given offset or zero scale and tween it back to its placed pose, staggered by delays from 0.1 s
 * to 4 s. At 4 s two loops begin. In one, the two shines swap x scale between 1 and 1.6 while the
 * belt rocks between −10° and 10° about z, every 1.6 s. In the other, the two characters pulse
 * between scale 0.5 and 0.55 in opposite phase every 0.9 s. Each loop keeps going by having its
 * two halves Invoke each other.
 */
using UnityEngine;

public class MenuPageAnims : MonoBehaviour {

	public GameObject MenuBelt;
	public GameObject MenuTyre1;
	public GameObject MenuTyre2;
	public GameObject MenuShine1;
	public GameObject MenuShine2;
	public GameObject WrestlingTitle;
	public GameObject ChamTitle;
	public GameObject PlayBtn;
	public GameObject StoreBtn;
	public GameObject Char1;
	public GameObject Char2;

		void Start ()
		{
			// The x and y values are the start point, so the belt flies in from far right and
			// below to where it sits in the scene.
			iTween.MoveFrom(MenuBelt, iTween.Hash( "x", 3000,  "y", -500f , "time", .8f , "delay", .1f, "easetype", iTween.EaseType.easeOutBack));
			iTween.MoveFrom(MenuTyre1, iTween.Hash( "x", 3000,  "y", 2000 , "time", .8f , "delay", .5f, "easetype", iTween.EaseType.easeOutBack));
			iTween.MoveFrom(MenuTyre2, iTween.Hash( "x", 3000,  "y", 2000 , "time", .8f , "delay", 1f, "easetype", iTween.EaseType.easeOutBack));
			iTween.ScaleFrom(WrestlingTitle, iTween.Hash( "x", 0,  "y", 0 , "time", .8f , "delay", 1.5f, "easetype", iTween.EaseType.easeOutBack));
			iTween.ScaleFrom(ChamTitle, iTween.Hash( "x", 0,  "y", 0 , "time", .8f , "delay", 2f, "easetype", iTween.EaseType.easeOutBack));
			// Only x is given, so the shines grow in width from zero while keeping their height.
			iTween.ScaleFrom(MenuShine1, iTween.Hash("x", 0 , "time", 2.2f , "delay", 2.2f, "easetype", iTween.EaseType.easeOutBack));
			iTween.ScaleFrom(MenuShine2, iTween.Hash("x", 0 , "time", 2.2f , "delay", 2.8f, "easetype", iTween.EaseType.easeOutBack));
			iTween.MoveFrom(Char1, iTween.Hash("x",-2000, "time", .5f , "delay", 3f, "easetype", iTween.EaseType.easeOutBack));
			iTween.MoveFrom(Char2, iTween.Hash("x", 3000, "time", .5f , "delay", 3.5f, "easetype", iTween.EaseType.easeOutBack));
			iTween.MoveFrom(PlayBtn, iTween.Hash("y", -1000 , "time", .8f , "delay", 3.8f, "easetype", iTween.EaseType.easeOutBack));
			iTween.MoveFrom(StoreBtn, iTween.Hash("y", -1000 , "time", .8f , "delay", 4f, "easetype", iTween.EaseType.easeOutBack));
			// Both loops start 4 s in, when the last intro tween (StoreBtn) begins.
			Invoke("SetShinesScale1", 4f);
			Invoke("SetCharScale1", 4f);
		}

		void SetShinesScale1 ()
		{
				iTween.ScaleTo(MenuShine1, iTween.Hash("x", 1f , "time", 1.5f , "delay", 0f, "easetype", iTween.EaseType.linear));
				iTween.ScaleTo(MenuShine2, iTween.Hash("x", 1.6f , "time", 1.5f , "delay", 0f, "easetype", iTween.EaseType.linear));
				iTween.RotateTo(MenuBelt, iTween.Hash("z", -10 , "time", 1.5f , "delay", 0f, "easetype", iTween.EaseType.linear));
				// The 1.6 s re-invoke against a 1.5 s tween leaves a 0.1 s pause at each end
				// before SetShinesScale2 reverses the swing.
				Invoke("SetShinesScale2", 1.6f);
		}

		void SetShinesScale2 ()
		{
				iTween.ScaleTo(MenuShine1, iTween.Hash("x", 1.6f , "time", 1.5f , "delay", 0f, "easetype", iTween.EaseType.linear));
				iTween.ScaleTo(MenuShine2, iTween.Hash("x", 1f , "time", 1.5f , "delay", 0f, "easetype", iTween.EaseType.linear));
				iTween.RotateTo(MenuBelt, iTween.Hash("z", 10 , "time", 1.5f , "delay", 0f, "easetype", iTween.EaseType.linear));
				Invoke("SetShinesScale1", 1.6f);
		}

		void SetCharScale1 ()
		{
				iTween.ScaleTo(Char1, iTween.Hash("x", .55f , "y", .55f , "time", .8f , "delay", .1f, "easetype", iTween.EaseType.linear));
				iTween.ScaleTo(Char2, iTween.Hash("x", .5f , "y", .5f , "time", .8f , "delay", .1f, "easetype", iTween.EaseType.linear));
				// 0.9 s equals the 0.1 s delay plus the 0.8 s tween, so each pulse starts just as
				// the previous one ends.
				Invoke("SetCharScale2", .9f);
		}

		void SetCharScale2 ()
		{
				iTween.ScaleTo(Char1, iTween.Hash("x", .5f , "y", .5f , "time", .8f , "delay", .1f, "easetype", iTween.EaseType.linear));
				iTween.ScaleTo(Char2, iTween.Hash("x", .55f , "y", .55f , "time", .8f , "delay", .1f, "easetype", iTween.EaseType.linear));
				Invoke("SetCharScale1", .9f);
		}
}
