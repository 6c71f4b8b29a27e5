/*
 * Declares an empty guild activity panel that adds nothing to BaseGuildPanel.
 */
using UnityEngine;
using JNDebugger;
using CyraNia.Resource;
using Core;

public class GuildActivityPanel : BaseGuildPanel {

}
