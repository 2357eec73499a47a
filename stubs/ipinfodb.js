// Stand-in for the IPInfoDB ip-city web service, answered from geoip-lite's own data.
// Usage: node stubs/ipinfodb.js <command...> runs the command with HTTP_PROXY pointing here.
const http = require('http');
const { spawn } = require('child_process');
const geoip = require('geoip-lite');

function offset(timeZone) {
    return new Intl.DateTimeFormat('en-US', { timeZone, timeZoneName: 'longOffset' }).formatToParts(new Date())
        .find((part) => part.type === 'timeZoneName').value.slice(3) || '+00:00';
}

function reply(ip) {
    const geo = geoip.lookup(ip);
    if (!geo) {
        return '';
    }
    const name = geo.country && new Intl.DisplayNames(['en'], { type: 'region' }).of(geo.country).toUpperCase();
    return ['OK', '', ip, geo.country, name, geo.region, geo.city, '', geo.ll[0], geo.ll[1], geo.timezone && offset(geo.timezone)]
        .map((field, i) => (i < 2 || (field !== '' && field != null) ? field : '-')).join(';');
}

const server = http.createServer((req, res) => {
    const ip = new URL(req.url, 'http://localhost').searchParams.get('ip') || '';
    res.end(reply(ip));
});
server.listen(0, '127.0.0.1', () => {
    const env = { ...process.env, HTTP_PROXY: 'http://127.0.0.1:' + server.address().port };
    const child = spawn(process.argv[2], process.argv.slice(3), { stdio: 'inherit', env });
    child.on('exit', (code) => process.exit(code ?? 1));
});
