public static class Vault { public static void Build(Game game) { Kit.Rig(); } }
