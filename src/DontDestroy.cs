/*
 * Keeps the GameObject carrying this component alive across scene loads, starting in Awake.
 */
using System;
using UnityEngine;

public class DontDestroy : MonoBehaviour
{
	public DontDestroy()
	{
	}

	private void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(this);
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
