// Stand-in for the mobile web API the sync program talks to (setting "webapi"). It keeps its
// data in memory, loaded at start from the data file named by --data (the devices and punches the
// phone app would have made), and answers only the routes the program calls. The login is a plain
// sign-in stand-in: it knows the administrator e-mail of the data file and issues tokens; every
// other route answers 401 without one of them.
// Run: dotnet MobileApi.dll --urls http://127.0.0.1:59975 --data data.json
using System.Text.Json;
using System.Text.Json.Nodes;

// Serves the in-memory lists through minimal-API routes, and one lock object guards every read and
// write of the tokens, companies, users, devices and punches. Companies are keyed by CNPJ, so
// posting one again replaces it but keeps the earlier Id; users are keyed by CNPJ plus matricula.
// The punch query returns only unsynced punches whose date falls within the range, and
// AtualizaStatusSync marks one as synced so later queries skip it.
var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var data = JsonNode.Parse(File.ReadAllText(builder.Configuration["data"] ?? "data.json"))!;
var nodeOptions = new JsonNodeOptions { PropertyNameCaseInsensitive = true };
var admin = (string)data["admin"]!;
var tokens = new HashSet<string>();
var empresas = new Dictionary<string, JsonObject>();
var usuarios = new Dictionary<string, JsonObject>();
var dispositivos = data["dispositivos"]!.AsArray().Select(d => d!.AsObject()).ToList();
var pontos = new List<JsonObject>();
foreach (var node in data["pontos"]!.AsArray())
{
    // Punch times are given in hours before the start, so they fall in the program's window.
    var ponto = node!.AsObject();
    var dataHora = DateTime.Now.AddHours(-(double)ponto["horasAtras"]!);
    ponto["Id"] ??= Guid.NewGuid();
    ponto["DataHora"] = dataHora.ToString("yyyy-MM-ddTHH:mm:ss");
    ponto["Data"] = dataHora.ToString("yyyy-MM-dd");
    ponto["Hora"] = dataHora.ToString("HH:mm");
    ponto["sync"] = false;
    pontos.Add(ponto);
}
var gate = new object();
string? Text(JsonNode? node, string name) => node?[name]?.GetValue<object>()?.ToString();
async Task<JsonObject> Body(HttpRequest request) => JsonNode.Parse(await new StreamReader(request.Body).ReadToEndAsync(), nodeOptions)!.AsObject();

app.Use(async (context, next) =>
{
    var header = context.Request.Headers.Authorization.ToString();
    var token = header.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase) ? header[7..] : "";
    bool known;
    lock (gate) known = tokens.Contains(token);
    if (!known && context.Request.Path != "/api/ApplicationUsers/Login")
        context.Response.StatusCode = 401;
    else
        await next();
});

app.MapPost("/api/ApplicationUsers/Login", async (HttpRequest request) =>
{
    var user = await Body(request);
    if (!string.Equals(Text(user, "Email"), admin, StringComparison.OrdinalIgnoreCase)) return Results.Unauthorized();
    var token = Guid.NewGuid().ToString("N");
    lock (gate) tokens.Add(token);
    return Results.Json(new { Token = token, Expiration = DateTime.UtcNow.AddHours(8) });
});

app.MapGet("/api/Empresas", () => { lock (gate) return Results.Json(empresas.Values.ToList()); });
app.MapPost("/api/Empresas", async (HttpRequest request) =>
{
    var empresa = await Body(request);
    var cnpj = Text(empresa, "Cnpj");
    if (string.IsNullOrWhiteSpace(cnpj)) return Results.Json(new { error = true, message = "CNPJ não informado" });
    if (string.IsNullOrWhiteSpace(Text(empresa, "Nome"))) return Results.Json(new { error = true, message = $"Nome da empresa {cnpj} não informado" });
    lock (gate)
    {
        var existe = empresas.TryGetValue(cnpj, out var anterior);
        if (existe) empresa["Id"] = anterior!["Id"]!.DeepClone();
        empresas[cnpj] = empresa;
        return Results.Json(new { error = false, message = existe ? $"Empresa {cnpj} atualizada" : "" });
    }
});
app.MapGet("/api/Empresas/{codigo}/{cnpj}", (string codigo, string cnpj) =>
{
    lock (gate)
        return Results.Json(empresas.TryGetValue(cnpj, out var empresa) && Text(empresa, "Codiempr") == codigo ? empresa : null);
});

app.MapPost("/api/MobileUsuarios", async (HttpRequest request) =>
{
    var usuario = await Body(request);
    var cnpj = Text(usuario, "cnpj");
    var matricula = Text(usuario, "matricula");
    if (string.IsNullOrWhiteSpace(cnpj) || string.IsNullOrWhiteSpace(matricula)) return Results.Json(false);
    lock (gate) usuarios[cnpj + "/" + matricula] = usuario;
    return Results.Json(true);
});
app.MapGet("/api/colaboradores/{codigo}/{cnpj}", (string codigo, string cnpj) =>
{
    lock (gate) return Results.Json(usuarios.Values.Where(u => Text(u, "cnpj") == cnpj).ToList());
});

app.MapGet("/api/Dispositivo/PorCnpj/{cnpj}", (string cnpj) =>
{
    lock (gate) return Results.Json(dispositivos.FirstOrDefault(d => Text(d, "Cnpj") == cnpj));
});
app.MapGet("/api/Dispositivo/{id}", (string id) =>
{
    lock (gate)
    {
        var dispositivo = dispositivos.FirstOrDefault(d => string.Equals(Text(d, "Id"), id, StringComparison.OrdinalIgnoreCase));
        return dispositivo == null ? Results.NotFound() : Results.Json(dispositivo);
    }
});
app.MapPost("/api/Dispositivo/AtualizaDispositivo", async (HttpRequest request) =>
{
    var recebido = await Body(request);
    lock (gate)
    {
        var dispositivo = dispositivos.FirstOrDefault(d => string.Equals(Text(d, "Id"), Text(recebido, "Id"), StringComparison.OrdinalIgnoreCase));
        if (dispositivo == null) return Results.NotFound($"\"Dispositivo {Text(recebido, "Id")} não encontrado\"");
        foreach (var campo in new[] { "CodiCole", "CodiPlan", "NumeEndeCole", "IdEmprSuricato" })
            dispositivo[campo] = recebido[campo]?.DeepClone();
        return Results.Json(true);
    }
});

app.MapGet("/api/MobileMarcacaoPontoes/{cnpj}/{de}/{ate}/{tipo}", (string cnpj, DateTime de, DateTime ate, string tipo) =>
{
    lock (gate)
        return Results.Json(pontos.Where(p => Text(p, "Cnpj") == cnpj && !(bool)p["sync"]!
            && DateTime.Parse(Text(p, "Data")!) >= de.Date && DateTime.Parse(Text(p, "Data")!) <= ate.Date).ToList());
});
app.MapGet("/api/MobileMarcacaoPontoes/AtualizaStatusSync/{id}", (string id) =>
{
    lock (gate)
    {
        var ponto = pontos.FirstOrDefault(p => string.Equals(Text(p, "Id"), id, StringComparison.OrdinalIgnoreCase));
        if (ponto == null) return Results.NotFound();
        ponto["sync"] = true;
        return Results.Json(true);
    }
});

app.Run();
