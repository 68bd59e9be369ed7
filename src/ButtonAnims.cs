using UnityEngine;

/// <summary>Brings its panel of buttons in to where it stood when the scene began, and takes it out to _outPos.</summary>
public class ButtonAnims : MonoBehaviour
{
	public Vector3 _outPos;
	Vector3 _inPos;

	void Awake()
	{
		_inPos = transform.position;
	}

	public void CallAllAnims()
	{
		iTween.MoveTo(gameObject, iTween.Hash("position", _inPos, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuad));
	}

	public void ReverseAll()
	{
		iTween.MoveTo(gameObject, iTween.Hash("position", _outPos, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuad));
	}
}
