// Stand-in for the game: hooks get each method's body as orig; a hit adds a curse stack.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RoR2;

public class Run : MonoBehaviour
{
    public void Start() => On.RoR2.Run.Start?.Invoke(self => { }, this);

    public void BeginStage() => On.RoR2.Run.BeginStage?.Invoke(self => { }, this);
}

public class PlayerCharacterMasterController : MonoBehaviour
{
    public bool isLocalPlayer = true;

    public void SetBody(GameObject newBody) => On.RoR2.PlayerCharacterMasterController.SetBody?.Invoke((self, body) => { }, this, newBody);
}

public class DamageInfo
{
}

public class HealthComponent : MonoBehaviour
{
    public void TakeDamage(DamageInfo damageInfo)
    {
        var hook = On.RoR2.HealthComponent.TakeDamage ?? ((orig, self, info) => orig(self, info));
        // In this stub the orig body only adds one permanent curse stack, unlike the game, where a
        // hit deals damage.
        hook((self, info) => self.gameObject.GetComponent<CharacterBody>()?.AddBuff(RoR2Content.Buffs.PermanentCurse), this, damageInfo);
    }
}

public class BuffDef
{
}

public static class RoR2Content
{
    public static class Buffs
    {
        public static readonly BuffDef PermanentCurse = new();
    }
}

public class CharacterBody : MonoBehaviour
{
    private readonly List<BuffDef> buffs = new();

    public void AddBuff(BuffDef buffDef) => buffs.Add(buffDef);

    public int GetBuffCount(BuffDef buffDef) => buffs.Count(buff => buff == buffDef);
}
