/*
 * Shows a level's objectives: SetObjectives takes a LevelData. Each objectives entry groups a
 * container, sprite and label, which sit beside a TweenPosition and a design width.
 */
using UnityEngine;
using System;

public class IngameObjectiveBriefing : MonoBehaviour 
{

	private const string SLUG_OBJECTIVE_DESCRIPTION = "ID_SLUGOBJECTIVE";
	
    /// <summary>
    /// Serializable, so the container, sprite and label of each entry are set in the inspector.
    /// </summary>
    [Serializable]
    public class Objective
    {
        public UIWidget container;
        public UISprite sprite;
        public UILabel label;

        public Objective() { }
    }

    public Objective[] objectives;

	public float designWidth;
    public TweenPosition tween;

    private bool completed;
    private float objectiveCount;

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void SetObjectives(LevelData levelData)
    {
    }

    void SetTweensToScreenSize(GameObject gameObject, bool addCompleteEvent)
    {
    }

    void Finished()
    {
    }
}
