using System;
using System.Diagnostics.CodeAnalysis;

using Landfall.TABS;
using UnityEngine;

[global::System.Serializable]
public struct CampaignInfo
{
    public string m_description;

    public string m_thankYouTitle;

    [TextArea]
    public string m_thankYouText;
}
