<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<style type="text/css">body { font-family: Tahoma, Arial, sans-serif; font-size: 10pt; margin: 8px; }</style>
</head>
<body>{PLACEHOLDER}</body>
</html>
