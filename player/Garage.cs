public static class Garage { public static void Build(Game game) { Kit.Rig(); } }
