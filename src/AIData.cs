/*
 * Serializable class with a single public integer field, m_iLevel, and no logic.
 */
using System;

[Serializable]
public class AIData
{
    public int m_iLevel;
}
