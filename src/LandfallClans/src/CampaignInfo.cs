/*
 * Serializable campaign text: a description, plus a thank-you title and a multi-line thank-you
 * body.
 */
using System;
using UnityEngine;

[Serializable]
public struct CampaignInfo
{
    public string m_description;

    public string m_thankYouTitle;

    [TextArea]
    public string m_thankYouText;
}
